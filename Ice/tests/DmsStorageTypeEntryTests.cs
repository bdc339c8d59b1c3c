/*
 * Drives the storage-type entry screen through its toolbar and buttons as a user would. It checks
 * saves, reads, server rules, per-type defaults, enabled fields, credential encryption, connection
 * tests and folder creation. Message boxes are captured into a list instead of being shown, and
 * dialogs are answered from Application.Idle. Each test uses its own company, so saved rows don't
 * cross between tests. Open forms and pending answers live in static lists that Dispose empties
 * after each test, so tests in this assembly run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brironix.Security.Cryptography;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.UI.App.DmsStorageTypeEntry;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ice.Tests
{
    /// <summary>The host's launch, opened up so that a test can reach the transaction it builds.</summary>
    internal class TestLaunch : Ice.Lib.App.Launch
    {
        /// <summary>
        /// Exposes the launch's transaction so tests can reach its view and current row.
        /// </summary>
        public Transaction Trans => (Transaction)lTrans;
    }

    public class DmsStorageTypeEntryTests : IDisposable
    {
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// These lists are static because Open and Answer are static; Dispose clears both after
        /// each test.
        /// </summary>
        private static readonly List<Form> opened = new List<Form>();
        private static readonly List<EventHandler> answers = new List<EventHandler>();

        public DmsStorageTypeEntryTests()
        {
            // xUnit makes a new instance for each test, so each test starts with an empty message
            // list; every message box answers OK.
            EpiMessageBox.Handler = (text, caption) => { messages.Add(text); return DialogResult.OK; };
        }

        public void Dispose()
        {
            answers.ForEach(answer => Application.Idle -= answer);
            answers.Clear();
            // Pending idle handlers are removed before the forms are disposed, so an answer that
            // was never used cannot fire in a later test.
            opened.ForEach(form => form.Dispose());
            opened.Clear();
            EpiMessageBox.Handler = null;
        }

        private static (EpiBaseForm Form, Transaction Trans) Open(string company)
        {
            var launch = new TestLaunch();
            var form = launch.Start(new Ice.Core.Session(company));
            form.Show();
            opened.Add(form);
            // The first record is chosen from the list, as a user would.
            if (launch.Trans.View.dataView.Count > 0) launch.Trans.View.Notify(new EpiNotifyArgs(launch.Trans, 0, EpiTransaction.NotifyType.Initialize));
            return (form, launch.Trans);
        }

        /// <summary>
        /// The current row is taken through the view's Row index into its data view, so it follows
        /// whichever row the view has selected.
        /// </summary>
        private static DataRow Row(Transaction trans) => trans.View.dataView[trans.View.Row].Row;

        /// <summary>Writes a value as a bound control does: into the current row, then the view is told.</summary>
        private static void Set(Transaction trans, string column, object value)
        {
            Row(trans)[column] = value;
            trans.View.Notify(new EpiNotifyArgs(trans, trans.View.Row, EpiTransaction.NotifyType.Initialize));
        }

        /// <summary>Finds a control of a dialog, or of the entry's detail panel.</summary>
        private static T Find<T>(Form form, string name) where T : Control
            => (T)(form.Controls.Find("detailPanel1", true).FirstOrDefault() ?? form).Controls.Find(name, true).Single();

        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static (EpiBaseForm Form, Transaction Trans) New(string company, int storageType)
        {
            var entry = Open(company);
            entry.Form.ToolClick("NewTool");
            Set(entry.Trans, "StorageType", storageType);
            return entry;
        }

        /// <summary>Answers the next dialog that opens, the way a user would.</summary>
        private static void Answer(Action<Form> answer, Func<Form, bool> match = null)
        {
            // Answer must be called before the action that opens the dialog, because that action
            // blocks until the dialog closes.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // A modal dialog runs its own message loop, which raises Idle; the handler waits
                // until a matching form is open, by default the last modal one.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(match ?? (f => f.Modal));
                if (dialog == null) return;
                // The handler unhooks itself before answering, so it answers exactly one dialog.
                Application.Idle -= idle;
                answers.Remove(idle);
                answer(dialog);
            };
            answers.Add(idle);
            Application.Idle += idle;
        }

        /// <summary>
        /// Buttons are matched on their exact text, and the first match wins.
        /// </summary>
        private static void Click(Form dialog, string text) => All(dialog).OfType<Button>().First(b => b.Text == text).PerformClick();

        private static void Press(Form form, string button) => Find<Button>(form, button).PerformClick();

        [Fact]
        public void MainShowsTheEntryScreen()
        {
            Control[] detail = null;
            // Matching by type finds the entry form, and closing it lets Main return.
            Answer(form => { detail = form.Controls.Find("detailPanel1", true); form.Close(); }, form => form is DmsStorageTypeForm);

            DmsStorageTypeForm.Main();

            Assert.Contains(detail, c => c is DetailPanel);
        }

        [Fact]
        public void NewRecordIsSavedFoundAndDeleted()
        {
            var (form, trans) = New("LIFE", 5);
            Set(trans, "BaseURI", "https://docs.example/ice");
            form.ToolClick("SaveTool");
            Assert.Empty(messages);

            var (other, reader) = Open("LIFE");
            // StorageTypeDesc holds the text the lookup gives for code 5, though only the code was
            // set.
            Assert.Equal("DocStar ECM", Row(reader)["StorageTypeDesc"]);
            Assert.Equal("https://docs.example/ice", Row(reader)["BaseURI"]);
            Assert.False(Find<Control>(other, "cboStorageType").Enabled);
            var list = (DataGridView)other.Controls.Find("grdList", true).Single();
            Assert.Equal(new[] { "CompanyDefaultStorage", "StorageTypeEnabled", "StorageType", "BaseURI" }, list.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Where(c => c.Visible).Select(c => c.Name).Take(4));
            Assert.DoesNotContain(list.Columns.Cast<DataGridViewColumn>(), c => c.Visible && (c.Name == "UserPwd" || c.Name == "CredentialToken"));
            other.ToolClick("NewTool");
            // The new-record combo offers only types not yet used in the company, so 5 is missing;
            // its StorageType column holds short values, hence the cast.
            Assert.DoesNotContain(Find<ComboBox>(other, "cboStorageTypeNew").Items.Cast<DataRowView>(), r => (short)r["StorageType"] == 5);

            form.ToolClick("DeleteTool");
            // A fresh Open of LIFE finds no rows, so Delete removed the record on the server.
            Assert.Empty(Open("LIFE").Trans.View.dataView);
        }

        [Fact]
        public void UndoRefreshAndSearchReadTheServer()
        {
            foreach (var type in new[] { 1, 5 })
            {
                var (created, trans) = New("READ", type);
                Set(trans, "BaseURI", "https://site/" + type);
                created.ToolClick("SaveTool");
            }
            var (form, entry) = Open("READ");
            Set(entry, "BaseURI", "https://changed");
            form.ToolClick("UndoTool");
            // Undo goes back to the saved value; the first record in the list is type 1.
            Assert.Equal("https://site/1", Row(entry)["BaseURI"]);

            var (other, writer) = Open("READ");
            Set(writer, "BaseURI", "https://saved");
            other.ToolClick("SaveTool");
            // Refresh reads from the server again, so the entry form sees what the second form
            // saved.
            form.ToolClick("RefreshTool");
            Assert.Equal("https://saved", Row(entry)["BaseURI"]);

            // The search dialog has a single text box, and this text narrows the list to the one
            // record of type 5.
            Answer(dialog => { All(dialog).OfType<TextBox>().Single().Text = "Doc"; Click(dialog, "OK"); });
            form.ToolClick("SearchTool");
            Assert.Equal(5, (int)Assert.Single(entry.View.dataView.Cast<DataRowView>())["StorageType"]);
        }

        [Fact]
        public void SaveRefusesMissingAndUsedStorageTypes()
        {
            var (form, trans) = Open("RULES");
            form.ToolClick("NewTool");
            // With no storage type chosen, Save reports one message naming the storage type, and
            // the row stays Added, unsaved.
            form.ToolClick("SaveTool");
            Assert.Contains("storage type", Assert.Single(messages));
            Assert.Equal(DataRowState.Added, Row(trans).RowState);

            New("RULES", 1).Form.ToolClick("SaveTool");
            // Type 1 was just saved from another form, so giving the pending row the same type
            // makes Save report that it already exists.
            Set(trans, "StorageType", 1);
            form.ToolClick("SaveTool");
            Assert.Contains("already exists", messages.Last());
        }

        [Fact]
        public void StorageTypeSetsDefaultsAndEnablesItsFields()
        {
            var (form, trans) = New("TYPES", 2);
            // Each Set of StorageType reapplies the per-type defaults and control states: type 2
            // gets transfer type S and an enabled transfer combo but no connection test.
            Assert.Equal("S", Row(trans)["TransferType"]);
            Assert.True(Find<Control>(form, "cboTransferType").Enabled);
            Assert.False(Find<Control>(form, "btnTestConnection").Enabled);

            Set(trans, "StorageType", 6);
            // Type 6 sets its AuthType and description, disables transfer type and password, and
            // enables the connection test.
            Assert.Equal("DropBox", Row(trans)["AuthType"]);
            Assert.Equal("Dropbox", Row(trans)["StorageTypeDesc"]);
            Assert.False(Find<Control>(form, "cboTransferType").Enabled);
            Assert.False(Find<Control>(form, "txtPassword").Enabled);
            Assert.True(Find<Control>(form, "btnTestConnection").Enabled);

            Set(trans, "StorageType", 5);
            Assert.True(Find<Control>(form, "chklCanView").Enabled);
            // With type 5, AuthType NTLM enables both domain and password; the auth combo lists
            // exactly four codes, one of them empty.
            Set(trans, "AuthType", "NTLM");
            Assert.True(Find<Control>(form, "txtDomain").Enabled);
            Assert.True(Find<Control>(form, "txtPassword").Enabled);
            Assert.Equal(new[] { "", "IDP", "NTLM", "UserName" }, Find<ComboBox>(form, "cboAuthType").Items.Cast<DataRowView>().Select(r => (string)r["Code"]).OrderBy(c => c));
        }

        [Fact]
        public void PasswordIsEncryptedAndClientTransferClearsCredentials()
        {
            var (form, trans) = New("PWD", 1);
            Set(trans, "AuthType", "NTLM");
            Set(trans, "UserName", "user");
            Set(trans, "TempUserPwd", "secret");

            // Setting TempUserPwd stores the typed password encrypted in UserPwd and overwrites
            // TempUserPwd with the first ten characters of SysRowID, so the typed text does not
            // remain in the row.
            Assert.Equal("secret", Encryptor.DecryptToString((string)Row(trans)["UserPwd"]));
            Assert.Equal(Row(trans)["SysRowID"].ToString().Substring(0, 10), Row(trans)["TempUserPwd"]);

            // Client transfer type C empties every credential column, AuthType included, and
            // disables the user name box.
            Set(trans, "TransferType", "C");
            Assert.All(new[] { "UserName", "UserPwd", "TempUserPwd", "AuthType" }, column => Assert.Equal("", Row(trans)[column]));
            Assert.False(Find<Control>(form, "txtName").Enabled);
        }

        [Fact]
        public void DocumentSitesTestConnectionAndCreateTheCompanyFolder()
        {
            // Sites are kept as folders under local application data, by host, path and company,
            // and the folder check below looks there.
            var sites = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ice", "Sites");
            foreach (var (type, created) in new[] { (1, "SharePoint library"), (5, "document folder") })
            {
                var (form, trans) = New("SITE" + type, type);
                // An ftp base URI fails the connection test, and the folder button asks for an
                // http address.
                Set(trans, "BaseURI", "ftp://site");
                Set(trans, "AuthType", "UserName");
                Set(trans, "UserName", "user");
                Set(trans, "TempUserPwd", "secret");
                Press(form, "btnTestConnection");
                Assert.Contains("failed", messages.Last());
                Press(form, "btnFolder");
                Assert.Contains("http", messages.Last());

                Set(trans, "BaseURI", "https://docs.example/lib" + type);
                Press(form, "btnTestConnection");
                Assert.Contains("succeeded", messages.Last());
                Press(form, "btnFolder");
                Assert.Contains(created, messages.Last());
                // With an https base, the folder is created by host, path and company, for example
                // lib1/SITE1 under the host folder for type 1.
                Assert.True(Directory.Exists(Path.Combine(sites, "docs.example", "lib" + type, "SITE" + type)));
                // The row began as a new record, and it reads Unchanged by the end of the button
                // presses.
                Assert.Equal(DataRowState.Unchanged, Row(trans).RowState);
            }
        }

        [Fact]
        public void DropboxTokenIsImportedAndTested()
        {
            var (form, trans) = New("DROP", 6);
            Press(form, "btnTestConnection");
            // Without a token, the connection test asks for one to be imported first.
            Assert.Contains("Import a Dropbox access token", messages.Last());

            // The folder button opens the token dialog; the answer is set up before the press
            // because the press blocks until the dialog closes.
            Answer(dialog => { Find<TextBox>(dialog, "txtAccessToken").Text = "sl.not-valid"; Press(dialog, "btnSave"); });
            Press(form, "btnFolder");
            Press(form, "btnTestConnection");
            Assert.Contains("not valid", messages.Last());

            // The saved token is kept encrypted in CredentialToken, and a token of this form
            // passes the test.
            Answer(dialog => { Find<TextBox>(dialog, "txtAccessToken").Text = "sl." + new string('a', 40); Press(dialog, "btnSave"); });
            Press(form, "btnFolder");
            Assert.Equal("sl." + new string('a', 40), Encryptor.DecryptToString((string)Row(trans)["CredentialToken"]));
            Press(form, "btnTestConnection");
            Assert.Equal("The Dropbox connection is valid.", messages.Last());
        }

        private static string ImportGoogleKey(Form form, string json)
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, json);
            Answer(dialog =>
            {
                // The open-file dialog's editable combo is its file name box; typing the path
                // there and pressing Open selects the file.
                All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Click(dialog, "Open");
            });
            Press(form, "btnFolder");
            return file;
        }

        [Fact]
        public void GoogleKeyIsImportedAndTested()
        {
            var (form, trans) = New("GOOGLE", 7);
            Press(form, "btnTestConnection");
            Assert.Contains("Import a Google service account key", messages.Last());

            ImportGoogleKey(form, "{\"type\":\"service_account\"}");
            Press(form, "btnTestConnection");
            // A key file with only its type is imported but fails the connection test.
            Assert.StartsWith("The Google Drive connection is not valid: ", messages.Last());

            var openssl = Process.Start(new ProcessStartInfo("openssl", "genpkey -algorithm RSA -pkeyopt rsa_keygen_bits:2048 -quiet") { RedirectStandardOutput = true, UseShellExecute = false });
            // The line breaks of the PEM key are escaped so the key fits inside a JSON string.
            var key = openssl.StandardOutput.ReadToEnd().Replace("\n", "\\n");
            var json = "{\"type\":\"service_account\",\"project_id\":\"ice\",\"private_key_id\":\"1\",\"private_key\":\"" + key +
                "\",\"client_email\":\"ice@ice.iam.gserviceaccount.com\",\"client_id\":\"1\",\"token_uri\":\"https://oauth2.googleapis.com/token\"}";
            ImportGoogleKey(form, json);
            Assert.Equal(json, Encryptor.DecryptToString((string)Row(trans)["CredentialToken"]));
            Press(form, "btnTestConnection");
            Assert.Equal("The Google Drive connection is valid.", messages.Last());
        }

        [Fact]
        public void BaseUriOfFileSystemIsBrowsedAndChecked()
        {
            var (form, trans) = New("FILES", 2);
            Answer(dialog => Click(dialog, "OK"));
            // Accepting the folder dialog unchanged sets BaseURI to the company's default data
            // folder and shows it in the text box.
            Press(form, "btnBaseURI");
            var companyData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Ice", "CompanyData", "FILES");
            Assert.Equal(companyData, Row(trans)["BaseURI"]);
            Assert.Equal(companyData, Find<TextBox>(form, "txtBaseUri").Text);

            Assert.Empty(messages);

            Set(trans, "TransferType", "C");
            Set(trans, "BaseURI", "/proc/no-such-folder");
            Assert.Equal("The folder does not exist or cannot be written to.", messages.Last());
            Set(trans, "TransferType", "S");
            // With server transfer, a missing folder is not reported by a message; the
            // DirectoryNotFoundException comes out of Set itself.
            Assert.Throws<DirectoryNotFoundException>(() => Set(trans, "BaseURI", "/no-such-folder"));
        }
    }
}
