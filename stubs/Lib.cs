/*
 * STAND-IN for the host client's library: the session, the licence check (always "not licensed"),
 * message boxes, strings, code lists, search options, the service channel base, the BPM context
 * and the password encryptor. The host and its server are not served; only the members the
 * project calls are here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Ice.Core
{
    /// <summary>The signed-in user's session; here only the company it works in.</summary>
    public class Session
    {
        public Session(string companyID) { CompanyID = companyID; }

        public string CompanyID { get; }

        /// <summary>Stand-in for the licence server: no module is ever licensed.</summary>
        public bool ModuleLicensed(string module)
        {
            return false;
        }
    }
}

namespace Ice.License
{
    public static class LicensableModules
    {
        public const string MultiTenant = "MultiTenant";
    }
}

namespace Ice.Common
{
    public class BusinessObjectException : Exception
    {
        public BusinessObjectException(string message) : base(message) { }
    }
}

namespace Ice.Lib
{
    public static class EpiMessageBox
    {
        /// <summary>When set, takes each message (text, caption) instead of a modal box and gives its answer.</summary>
        public static Func<string, string, DialogResult> Handler;

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Handler != null ? Handler(text, caption) : MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public static class EpiString
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>
        {
            ["DefaultSearchTitle"] = "Search",
            ["EventDeregError"] = "Could not remove the event handlers of ",
        };

        public static string GetString(string name)
        {
            return strings.TryGetValue(name, out var value) ? value : name;
        }
    }
}

namespace Ice.Resources
{
    /// <summary>Reads the strings of T from the .resources that bears T's full name in T's assembly.</summary>
    public abstract class StringsBase<T>
    {
        private static readonly ResourceManager manager = new ResourceManager(typeof(T));

        protected static string GetString(string name)
        {
            return manager.GetString(name);
        }

        protected static string GetString(string name, object[] args)
        {
            return string.Format(manager.GetString(name), args);
        }
    }
}

namespace Ice.Lib.BOReader
{
    /// <summary>Stand-in for the server's code/description lists of a table's fields.</summary>
    public static class BOReaderHandler
    {
        private static readonly Dictionary<string, string> lists = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["Ice.DmsStorageType.StorageType"] = "1`SharePoint~2`File System~3`Database~5`DocStar ECM~6`Dropbox~7`Google Drive",
            ["Ice.DmsStorageType.AuthType"] = "`~NTLM`Windows (NTLM)~SPO`SharePoint Online~UserName`User Name~IDP`Identity Provider~DropBox`Dropbox~Google`Google",
            ["Ice.DmsStorageType.TransferType"] = "S`Server~C`Client",
        };

        /// <summary>Gives the list as "code`description" pairs joined by '~'; an unknown field has none.</summary>
        public static string GetCodeDescListCached(Ice.Core.Session session, string systemCode, string tableName, string fieldName)
        {
            return lists.TryGetValue(systemCode + "." + tableName + "." + fieldName, out var list) ? list : "";
        }
    }
}

namespace Ice.Lib.ServerDialogs
{
    public enum SpecialFolder { CompanyData }

    /// <summary>Stand-in for the dialog that browses the server's folders; the server is this machine.</summary>
    public class FolderDialog : IDisposable
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        public FolderDialog(Ice.Core.Session session, SpecialFolder folder)
        {
            dialog.SelectedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Ice", folder.ToString(), session.CompanyID);
            Directory.CreateDirectory(dialog.SelectedPath);
        }

        public string SelectedPath => dialog.SelectedPath;

        public DialogResult ShowDialog() => dialog.ShowDialog();

        public void Dispose() => dialog.Dispose();
    }
}

namespace Ice.Lib.Searches
{
    public enum SearchMode { Default, ShowDialog, AutoSearch }
    public enum DataSetMode { DataSet, ListDataSet, RowsDataSet, NoChildDataSet }
    public enum SearchDataSetMode { DataSet, ListDataSet }

    public class SearchOptions
    {
        public SearchOptions(SearchMode mode) { SearchMode = mode; }
        public SearchMode SearchMode { get; }
        public DataSetMode DataSetMode { get; set; }
        /// <summary>Rows a page; 0 gives all rows.</summary>
        public int PageSize { get; set; }
        /// <summary>The page to read, from 0.</summary>
        public int AbsolutePage { get; set; }
    }

    public interface ISearch
    {
        DataSet InvokeSearch(SearchOptions opts);
    }

    /// <summary>Asks for the start of the search column's value; OK gives the rows whose value starts so.</summary>
    public class BasicSearchForm : Form
    {
        private readonly TextBox startsWith = new TextBox { Dock = DockStyle.Top };

        public BasicSearchForm()
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(startsWith);
            Controls.Add(ok);
            AcceptButton = ok;
            Height = 120;
        }

        public string StartsWith => startsWith.Text;
    }
}

namespace Ice.Lib.Adapters
{
    public interface IEpiAdapter : IDisposable
    {
        bool BOConnect();
    }
}

namespace Ice.ClassAttribute
{
    /// <summary>Stand-in: the server keeps no class attributes for the datasets, so none are applied.</summary>
    public static class ClassAttributeHandler
    {
        public static void GetAttributes(DataSet dataSet, string tableName, string nameSpace, Ice.Core.Session session) { }
    }
}

namespace Ice.Bpm.Context
{
    public class ContextDataSet : DataSet { }
}

namespace Brironix.ServiceModel.Channels
{
    /// <summary>Client channel to a service of contract TContract; here the service runs in-process.</summary>
    public abstract class ImplBase<TContract> : ImplBase
    {
        /// <summary>"Ice/BO/UD06" for Ice.Contracts.UD06SvcContract.</summary>
        public static string UriPath => typeof(TContract).Namespace.Split('.')[0] + "/BO/" + typeof(TContract).Name.Replace("SvcContract", "");
    }

    public abstract class ImplBase : IDisposable
    {
        public object Session { get; internal set; }

        public Ice.Bpm.Context.ContextDataSet BpmContext { get; set; }

        public virtual void Dispose() { }
    }
}

namespace Brironix.Security.Cryptography
{
    /// <summary>Encrypts text with AES under a key kept in a file of this machine's user.</summary>
    public static class Encryptor
    {
        private static byte[] Key()
        {
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ice", "encryptor.key");
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                var key = new byte[32];
                using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(key);
                File.WriteAllBytes(file, key);
            }
            return File.ReadAllBytes(file);
        }

        public static string EncryptToBase64String(string text)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Key();
                aes.GenerateIV();
                var plain = Encoding.UTF8.GetBytes(text);
                var cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        public static string DecryptToString(string base64)
        {
            var data = Convert.FromBase64String(base64);
            using (var aes = Aes.Create())
            {
                aes.Key = Key();
                aes.IV = data.Take(16).ToArray();
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
            }
        }
    }
}
