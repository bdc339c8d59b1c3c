/*
 * Holds the Debug and Release configuration names, with case-insensitive ordinal checks for
 * whether a string names either one.
 */
namespace Ice.Tool
{
    public static class BuildConfiguration
    {
        public const string Debug = "Debug";
        public const string Release = "Release";

        public static bool IsDebug(string text)
        {
            return string.Equals(text, Debug, System.StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsRelease(string text)
        {
            return string.Equals(text, Release, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
