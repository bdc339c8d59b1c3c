/*
 * Exposes localized text for the storage-type entry screen as static members. Each member fetches
 * its entry from the shared StringsBase lookup, using a key string equal to the member's name. The
 * parameterless properties return the stored text as it is. The three methods pass their single
 * argument to the lookup in an object array. Nothing is cached in this class, so every access
 * repeats the lookup.
 */
namespace Ice.UI.App.DmsStorageTypeEntry.Resources
{
    /// <summary>
    /// Marked as generated and as non-user code, so the debugger steps over these members rather
    /// than into them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Ice.Explorer.SingleFileGenerators.StringsDesignerGenerator", "3.2.500.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings : global::Ice.Resources.StringsBase<Strings>
    {
        /// <summary>
        /// Protected so callers cannot create instances; every member is static.
        /// </summary>
        protected Strings()
        {
        }
        /// <summary>
        /// The quoted key string, not the property name, decides which text is returned, so
        /// renaming a property leaves its text unchanged.
        /// </summary>
        internal static string DropBoxCredential
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("DropBoxCredential");
            }
        }
        internal static string DSCreateFolder
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("DSCreateFolder");
            }
        }
        internal static string GoogleConnectionValid
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("GoogleConnectionValid");
            }
        }
        internal static string GoogleCredential
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("GoogleCredential");
            }
        }
        internal static string ImportGoogleKey
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("ImportGoogleKey");
            }
        }
        internal static string SPCreateLib
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("SPCreateLib");
            }
        }
        internal static string TestConnection
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("TestConnection");
            }
        }
        internal static string DropBoxCredentialMissing
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("DropBoxCredentialMissing");
            }
        }
        internal static string GoogleCredentialMissing
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("GoogleCredentialMissing");
            }
        }
        internal static string DropBoxConnectionValid
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("DropBoxConnectionValid");
            }
        }
        internal static string InvalidFileSystem
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("InvalidFileSystem");
            }
        }
        internal static string ValPath
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("ValPath");
            }
        }
        /// <summary>
        /// The argument is wrapped in a one-element object array for the lookup; a null argument
        /// still arrives as one null element, not as a null array.
        /// </summary>
        internal static string DocumentFolderCreated(object arg0)
        {
#pragma warning disable IDE0079
#pragma warning disable CA2017
            // CA2017 checks that argument counts match message templates and is silenced around
            // this call; IDE0079 is silenced so that suppression is not itself flagged as
            // unnecessary.
            return global::Ice.Resources.StringsBase<Strings>.GetString("DocumentFolderCreated", new global::System.Object[] {
                        arg0});
#pragma warning restore CA2017
#pragma warning restore IDE0079
        }
        internal static string SharePointLibraryCreated(object arg0)
        {
#pragma warning disable IDE0079
#pragma warning disable CA2017
            return global::Ice.Resources.StringsBase<Strings>.GetString("SharePointLibraryCreated", new global::System.Object[] {
                        arg0});
#pragma warning restore CA2017
#pragma warning restore IDE0079
        }
        /// <summary>
        /// This is a plain property, while GoogleConnectionNotValid takes an argument, so only the
        /// Google failure message carries caller-supplied text.
        /// </summary>
        internal static string DropBoxConnectionNotValid
        {
            get
            {
                return global::Ice.Resources.StringsBase<Strings>.GetString("DropBoxConnectionNotValid");
            }
        }
        /// <summary>
        /// Takes one argument, passed to the lookup the same way as in DocumentFolderCreated.
        /// </summary>
        internal static string GoogleConnectionNotValid(object arg0)
        {
#pragma warning disable IDE0079
#pragma warning disable CA2017
            return global::Ice.Resources.StringsBase<Strings>.GetString("GoogleConnectionNotValid", new global::System.Object[] {
                        arg0});
#pragma warning restore CA2017
#pragma warning restore IDE0079
        }
    }
}
