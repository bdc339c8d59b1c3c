/*
 * Builds a greeting by joining a fixed prefix to the given name.
 */
namespace Ice.Example
{
    public static class Hello
    {
        public static string Greet(string name)
        {
            return "Hello, " + name;
        }
    }
}
