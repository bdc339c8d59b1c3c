/*
 * Drives a single-record entry screen for storage type rows. On load it connects an adapter, wraps
 * the adapter's DmsStorageType table in the main view, hooks column events and row rules, reads
 * every row, and then builds two in-memory lookup lists (storage types and auth types) whose views
 * are filtered per row. Edits flow through ColumnChanging, which validates BaseURI, and
 * ColumnChanged, which resets dependent fields or encrypts the typed password; each reset
 * re-notifies the view, so row rules and View_EpiViewNotification re-evaluate which controls are
 * disabled and which choices are listed. Button clicks dispatch on the current row's numeric
 * storage type to connection tests, library or folder creation, credential import, or folder
 * browsing. TransactionLoad has to run first, because it creates the adapter and subscribes the
 * handlers that Dispose later removes.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

using Ice.BO;
using Ice.BO.DmsStorageType;
using Ice.Core;
using Ice.Lib;
using Ice.Lib.Attachments;
using Ice.Lib.Attachments.GoogleDrive;
using Ice.Lib.Attachments.DropboxStorage;
using Ice.Lib.Adapters;
using Ice.Lib.BOReader;
using Ice.Lib.Framework;
using Ice.UI.App.DmsStorageTypeEntry.Resources;
using Ice.Lib.Searches;
using Ice.Lib.ServerDialogs;
using System.Linq;

using Brironix.Security.Cryptography;

namespace Ice.UI.App.DmsStorageTypeEntry
{
    public class Transaction : Ice.Lib.Framework.EpiSingleViewTransaction
    {
        /// <summary>
        /// Read once from the license in TransactionLoad. For storage type 2 it picks the default
        /// TransferType ("C" when licensed, otherwise "S") and decides whether the TransferType
        /// control is disabled.
        /// </summary>
        private bool isMultiTenant;
        /// <summary>
        /// Created and connected in TransactionLoad; every data call (read, new, update, delete,
        /// search) goes through it.
        /// </summary>
        private Ice.Adapters.DmsStorageTypeAdapter adapter;
        /// <summary>
        /// Backing table for the storage type choice list. Columns are added in LoadTable, and its
        /// Used flags are recomputed by setStorageUsed.
        /// </summary>
        DataTable dtStorageType = new DataTable("StorgeType");
        /// <summary>
        /// Exposed to the form for binding. View_EpiViewNotification switches its filter between
        /// all types and unused types only.
        /// </summary>
        internal DataView dvStorageType = new DataView();
        /// <summary>
        /// Auth type choice list keyed by the string Code. Its view is narrowed per storage type by
        /// View_EpiViewNotification.
        /// </summary>
        DataTable dtAuthType = new DataTable("AuthType");
        internal DataView dvAuthType = new DataView();

        public Transaction(object Sender): base(Sender)
        {
            // constructor
        }

        /// <summary>
        /// The order of steps matters. The adapter must be connected before its table can back the
        /// view. Rows must be read before LoadTable, because setStorageUsed scans the loaded rows.
        /// The final Initialize notification comes last so rules and filters see both the data and
        /// the lookup lists.
        /// </summary>
        public override void TransactionLoad()
        {
            adapter = new Ice.Adapters.DmsStorageTypeAdapter(this);
            adapter.BOConnect();
            // Cached so row rules and StorageTypeChanged don't query the license on every edit.
            isMultiTenant = base.CoreSession.ModuleLicensed(Ice.License.LicensableModules.MultiTenant);

            //link views
            view.dataView = new DataView(adapter.DmsStorageTypeData.DmsStorageType);
            // Registered under the same name that prefixes the control bindings used by the row
            // rules and OnButtonClick.
            base.Add("DmsStorageType", view);

            //Set primary key field to be disabled
            DisableKeyField();

            //Add ColumnChanged Event Handlers
            adapter.DmsStorageTypeData.DmsStorageType.ColumnChanged += new System.Data.DataColumnChangeEventHandler(DmsStorageType_ColumnChanged);
            // ColumnChanging sees the proposed value before it is stored, so an exception thrown
            // from it keeps the old value. ColumnChanged reacts after the value is in the row.
            adapter.DmsStorageTypeData.DmsStorageType.ColumnChanging += new System.Data.DataColumnChangeEventHandler(DmsStorageType_ColumnChanging);

            // Setup Row Rules
            SetupRowRules();

            //get existing data
            adapter.GetAllRows();

            // Must follow GetAllRows: setStorageUsed marks the storage types that existing rows
            // already hold.
            LoadTable();

            //Add Notification service
            view.EpiViewNotification += new Ice.Lib.Framework.EpiViewNotification(View_EpiViewNotification);

            // Fires the row rules and View_EpiViewNotification once, so the disabled controls and
            // list filters match the first row.
            NotifyAll(EpiTransaction.NotifyType.Initialize, view);
        }

        /// <summary>
        /// Only BaseURI is validated here. A server-mode failure in ValAttachDir throws and so
        /// rejects the new path; client mode only warns, and the path is still stored.
        /// </summary>
        private void DmsStorageType_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // Comparing string forms skips validation when the same value is assigned again, such
            // as re-selecting the current folder.
            if(e.ProposedValue.ToString() == e.Row[e.Column.ColumnName].ToString())
            {
                return;
            }

            switch(e.Column.ColumnName)
            {
                case "BaseURI":
                    ValAttachDir(e.ProposedValue.ToString());
                    break;
            }
        }

        /************************************************************
 * Setup the static tables
 * *********************************************************/
        private void LoadTable()
        {
            // First load the StorageType from BaseList
            dtStorageType.Columns.Add("StorageType", System.Type.GetType("System.Int16"));
            dtStorageType.Columns.Add("Description", System.Type.GetType("System.String"));
            dtStorageType.Columns.Add("Used", System.Type.GetType("System.Boolean"));

            //add empty row
            dtStorageType.Rows.Add(new object[] { 0, "", false});

            // The cached code list arrives as one string. Entries are separated by '~' and each
            // entry is split on '`' into a value and a description, for example "1`A~2`B" gives
            // rows (1, "A", false) and (2, "B", false). Empty entries are dropped, and the value
            // text is converted by the Int16 column.
            foreach (var item in GetCodeDescList("Ice", "DmsStorageType", "StorageType").Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] valueDesc = item.Split(new char[] { '`' });
                dtStorageType.Rows.Add(new object[] { valueDesc[0], valueDesc[1], false });
            }

            // The view is attached before setStorageUsed runs. The blank row 0 added above is
            // skipped there, so it is never marked Used and stays visible under the add-mode
            // filter.
            dvStorageType.Table = dtStorageType;
            setStorageUsed();

            //Load The AuthType
            dtAuthType.Columns.Add("Code", System.Type.GetType("System.String"));
            dtAuthType.Columns.Add("Description", System.Type.GetType("System.String"));
            dtAuthType.Columns.Add("Used", System.Type.GetType("System.Boolean"));

            // Same '~' and '`' format as the storage types. Only Code and Description are filled,
            // and Code stays text so RowFilter can match values such as 'NTLM'.
            foreach (var item in GetCodeDescList("Ice", "DmsStorageType", "AuthType").Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] valueDesc = item.Split(new char[] { '`' });
                dtAuthType.Rows.Add(new object[] { valueDesc[0], valueDesc[1]});
            }
            dvAuthType.Table = dtAuthType;
        }

        /// <summary>
        /// Sets Used on each nonzero storage type that appears in any row of the main table, found
        /// with a Select filter such as "StorageType = 6". For example, loaded rows of types 1 and
        /// 6 leave Used true only for 1 and 6. It runs at load, before a new row and after a
        /// delete, so the add-mode filter hides types that are already taken.
        /// </summary>
        private void setStorageUsed()
        {
            foreach(DataRow drow in dtStorageType.Rows)
            {
                // The cast to short matches the Int16 column declared in LoadTable.
                if((short)drow["StorageType"] != 0)
                {
                    drow["Used"] = view.dataView.Table.Select("StorageType = " + drow["StorageType"].ToString()).Length != 0;
                }
            }
        }

        /// <summary>
        /// Reads a code and description list through the cached BOReader. On an exception it shows
        /// the message and returns "", so LoadTable's split yields no entries and only the blank
        /// storage type row remains.
        /// </summary>
        public string GetCodeDescList(string systemCode, string tableName, string fieldName)
        {
            string result = "";
            try
            {
                result = BOReaderHandler.GetCodeDescListCached(base.CoreSession, systemCode, tableName, fieldName);
            }
            catch (Exception ex)
            {
                EpiMessageBox.Show(ex.Message);
            }
            return result;
        }
        

        /// <summary>
        /// Dispatches on the changed column after the value is stored. Assignments made inside
        /// these handlers raise this event again, for example StorageTypeChanged's TempUserPwd and
        /// TransferType assignments reach UserPwdChanged and TransferTypeChanged.
        /// </summary>
        private void DmsStorageType_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            switch (e.Column.ColumnName)
            {
                case "StorageType":
                    StorageTypeChanged();
                    break;
                case "TempUserPwd":
                    UserPwdChanged();
                    break;
                case "TransferType":
                    TransferTypeChanged();
                    break;
            }
        }

        /// <summary>
        /// Resets every connection field, because they belong to the previous type, and then
        /// applies per-type defaults. Type 2 gets TransferType "C" under multi-tenant, type 6 gets
        /// AuthType "DropBox", type 7 gets "Google", and all others get an empty AuthType. For
        /// example, switching to 7 sets AuthType "Google", the one non-empty code that the type 7
        /// auth filter lists, and that non-empty AuthType keeps TestConnection enabled.
        /// </summary>
        private void StorageTypeChanged()
        {
            if (view.HasRow)
            {
                //find the StorageTypeDesc based on the ID
                var sRow = (DmsStorageTypeDataSet.DmsStorageTypeRow)view.dataView[view.Row].Row;
                // Parsed from the row's string form, so an unparsable value gives 0, and the
                // description is looked up for 0.
                var stType = CurrentStorageType(view);
                // Clear any values from the wrong storge type.
                sRow.BeginEdit();
                sRow.StorageTypeDesc = DmsStorageTypeSupport.StorageTypeDescLookup(stType);
                sRow.BaseURI = string.Empty;
                // "S" is the baseline; only type 2 under multi-tenant overrides it below, which
                // also triggers TransferTypeChanged's clearing.
                sRow.TransferType = "S";
                sRow.Domain = string.Empty;
                sRow.UserName = string.Empty;
                sRow.UserPwd = string.Empty;
                sRow.TempUserPwd = string.Empty;
                sRow.CredentialToken = string.Empty;
                sRow.AuthType = "";
                switch (sRow.StorageType)
                {
                    case 2:
                        sRow.TransferType = isMultiTenant ? "C" : "S";
                        break;
                    case 6:
                        sRow.AuthType = "DropBox";
                        break;
                    case 7:
                        sRow.AuthType = "Google";
                        break;
                    default:
                        sRow.AuthType = string.Empty;
                        break;
                }

                // Commits the whole batch of assignments as one edit.
                sRow.EndEdit();

                //Fire any attached rowrules
                view.Notify(new EpiNotifyArgs(this, view.Row, EpiTransaction.NotifyType.Initialize));
            }
        }

        /// <summary>
        /// When TransferType becomes "C" (case-insensitive), it blanks domain, user name, both
        /// password fields, auth type and token, then notifies the view. An empty AuthType disables
        /// TestConnection through rowRule4. Any other transfer type leaves the fields unchanged.
        /// </summary>
        private void TransferTypeChanged()
        {
            if(view.HasRow)
            {
                if (view.dataView[view.Row]["TransferType"] != DBNull.Value && view.dataView[view.Row]["TransferType"].ToString().Equals("C", StringComparison.OrdinalIgnoreCase))
                {
                    view.dataView[view.Row]["Domain"] = "";
                    view.dataView[view.Row]["UserName"] = "";
                    view.dataView[view.Row]["UserPwd"] = "";
                    view.dataView[view.Row]["TempUserPwd"] = "";

                    view.dataView[view.Row]["AuthType"] = "";
                    view.dataView[view.Row]["CredentialToken"] = "";

                    view.Notify(new EpiNotifyArgs(this, view.Row, EpiTransaction.NotifyType.Initialize));
                }
            }
        }

        /// <summary>
        /// TempUserPwd is the column behind the password control. A real entry is encrypted into
        /// UserPwd, and TempUserPwd is then overwritten with the first ten characters of SysRowID
        /// as a placeholder. Writing that placeholder raises ColumnChanged again, and the first
        /// check returns because the values are equal, which ends the nesting. For example, typing
        /// "abc" stores Encrypt("abc") and shows the placeholder. Clearing the box while a password
        /// is stored empties UserPwd and leaves TempUserPwd empty.
        /// </summary>
        private void UserPwdChanged()
        {
            if(view.HasRow)
            {
                string enStr = view.dataView[view.Row]["TempUserPwd"].ToString();
                // Substring(0, 10) needs a SysRowID string of at least ten characters.
                string sRowId = view.dataView[view.Row]["SysRowID"].ToString().Substring(0, 10);
                string password = view.dataView[view.Row]["UserPwd"].ToString();

                // Returns when the placeholder is echoed back, or when both fields are already
                // empty, so nothing is re-encrypted.
                if(enStr.Equals(sRowId) || (string.IsNullOrEmpty(enStr) && string.IsNullOrEmpty(password)))
                {
                    return;
                }

                if (string.IsNullOrEmpty(enStr))
                {
                    view.dataView[view.Row]["UserPwd"] = string.Empty;
                }
                else
                {
                    view.dataView[view.Row]["UserPwd"] = Encryptor.EncryptToBase64String(enStr);
                }

                if (!string.IsNullOrEmpty(enStr))
                {
                    view.dataView[view.Row]["TempUserPwd"] = sRowId;
                }
                // Commits the row so the encrypted value and the placeholder are both in the
                // current version.
                view.dataView[view.Row].Row.EndEdit();
            }

            DecodeString(view.dataView[view.Row]["UserPwd"].ToString());
        }

        /// <summary>
        /// Default Button Click Handler
        /// </summary>
        protected override void OnButtonClick(string EpiBinding)
        {
            // for the form entry part 
            switch(EpiBinding)
            {
                // Searches return a rows dataset that InvokeSearch passes to the adapter.
                case "MainView.Search":
                    SearchOptions opts = new SearchOptions(SearchMode.Default);
                    opts.DataSetMode = DataSetMode.RowsDataSet;
                    OnInvokeSearch(opts);
                    break;
                case "DmsStorageType.TestConnection":
                    testConnection();
                    break;
                // For types 6 and 7 this button imports credentials instead of creating a folder;
                // see testCreateFolder.
                case "DmsStorageType.CreateFolder":
                    testCreateFolder();
                    break;
                case "DmsStorageType.BrowsBaseURI":
                    browseURI();
                    break;
            }
        }

        /// <summary>
        /// Returns "" for null or empty input. When decryption throws, it returns the input
        /// unchanged, so a value that was never encrypted passes through as is. The connection
        /// tests use it for UserPwd.
        /// </summary>
        internal static string DecodeString(string encryptString)
        {
            try
            {
               
                if (!string.IsNullOrEmpty(encryptString))
                {
                    return Encryptor.DecryptToString(encryptString);
                }
            }
            catch (Exception)
            {
                return encryptString;
            }
            return "";
        }

        /// <summary>
        /// Recomputes Used before creating the row, so the add-mode filter hides types that are
        /// already stored.
        /// </summary>
        protected override void GetNew()
        {
            setStorageUsed();
            adapter.GetNewDmsStorageType();
        }

        protected override void Update()
        {
            adapter.Update();
        }

        protected override void InvokeSearch(SearchOptions o)
        {
            SearchResult = adapter.InvokeSearch(o);
        }

        protected override void GetByID(string s)
        {
            adapter.GetByID(s);
        }

        /// <summary>
        /// After the delete, the Used flags are recomputed so the freed storage type can be chosen
        /// again. The Initialize notification then refreshes rules and filters for the row now
        /// current.
        /// </summary>
        protected override void Delete(System.Data.DataRow dr)
        {
            adapter.Delete(dr);
            setStorageUsed();
            NotifyAll(EpiTransaction.NotifyType.Initialize, view);
        }

        /// <summary>
        /// Clears the base data sets first, then the adapter's data and search list.
        /// </summary>
        protected override void ClearDataSets()
        {
            base.ClearDataSets();
            adapter.ClearData();
            adapter.ClearList();
        }

        /// <summary>
        /// Unsubscribes the three handlers added in TransactionLoad. A new delegate on the same
        /// instance method compares equal, so -= removes the original one. A failure is reported in
        /// a message box instead of thrown, and base.Dispose still runs.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if( disposing)
            {
                try
                {
                    view.EpiViewNotification -= new Ice.Lib.Framework.EpiViewNotification(View_EpiViewNotification);
                    adapter.DmsStorageTypeData.DmsStorageType.ColumnChanged -= new System.Data.DataColumnChangeEventHandler(this.DmsStorageType_ColumnChanged);
                    adapter.DmsStorageTypeData.DmsStorageType.ColumnChanging -= new System.Data.DataColumnChangeEventHandler(this.DmsStorageType_ColumnChanging);
                }
                catch
                {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError")+ Name);
                }
            }
            base.Dispose(disposing);
        }

        /*************************************************************************
         * Setup RowRules
         * RowRules are tied to the main view and need to be changed as the
         * fields change values.  Not all fields need to have a rule, but many
         * will.
         ************************************************************************/
        private void SetupRowRules()
        {
            // Each rule applies the Disabled setting to its controls while its condition holds on
            // the current row. Here AppKey and ApplicationName are editable only for storage type
            // 6.
            RowRule rowRule1 = new RowRule("StorageType", RuleCondition.NotEqualTo, 6);
            rowRule1.AddActionRange( new RuleAction[] { 
                    RuleAction.AddControlSettings(this, "DmsStorageType.AppKey", SettingStyle.Disabled), 
                    RuleAction.AddControlSettings(this, "DmsStorageType.ApplicationName", SettingStyle.Disabled)
            });
            view.AddRowRule(rowRule1);

            // Domain is editable only when AuthType is NTLM.
            RowRule rowRule2 = new RowRule("AuthType", RuleCondition.NotEqualTo, "NTLM");
            rowRule2.AddAction(RuleAction.AddControlSettings(this, "DmsStorageType.Domain", SettingStyle.Disabled));
            view.AddRowRule(rowRule2);

            // CanViewInProvider is editable only for storage type 5.
            RowRule rowRule3 = new RowRule("StorageType", RuleCondition.NotEqualTo, 5);
            rowRule3.AddAction(RuleAction.AddControlSettings(this, "DmsStorageType.CanViewInProvider", SettingStyle.Disabled));
            view.AddRowRule(rowRule3);
            
            // TestConnection stays disabled until an auth type is set. StorageTypeChanged sets one
            // for types 6 and 7 for this reason.
            RowRule rowRule4 = new RowRule("AuthType", RuleCondition.EqualTo, "");
            rowRule4.AddAction(RuleAction.AddControlSettings(this, "DmsStorageType.TestConnection", SettingStyle.Disabled));
            view.AddRowRule(rowRule4);

            // Rules 5 to 8 use a delegate instead of a field comparison; the delegate returning
            // true disables the listed controls.
            RowRule rowRule5 = new RowRule(null, CheckTransferTypeEnable, null);
            rowRule5.AddAction(RuleAction.AddControlSettings(this, "DmsStorageType.TransferType", SettingStyle.Disabled));
            view.AddRowRule(rowRule5);
            
            RowRule rowRule6 = new RowRule(null, CheckURIEnable, null);
            rowRule6.AddAction(RuleAction.AddControlSettings(this, "DmsStorageType.BaseURI", SettingStyle.Disabled));
            view.AddRowRule(rowRule6);

            RowRule rowRule7 = new RowRule(null, CheckAuthTypeEnable, null);
            rowRule7.AddActionRange(new RuleAction[] {
                    RuleAction.AddControlSettings(this, "DmsStorageType.AuthType", SettingStyle.Disabled),
                    RuleAction.AddControlSettings(this, "DmsStorageType.UserName", SettingStyle.Disabled)
            });

            view.AddRowRule(rowRule7);

            RowRule rowRule8 = new RowRule(null, CheckUserPwdEnable, null);
            rowRule8.AddAction(RuleAction.AddControlSettings(this, "DmsStorageType.TempUserPwd", SettingStyle.Disabled));
            view.AddRowRule(rowRule8);
        }

        /// <summary>
        /// BaseURI is disabled for types 3, 6 and 7 and when there is no row; every other type can
        /// edit it.
        /// </summary>
        private bool CheckURIEnable(RowRuleDelegateArgs args)
        {
            if (view.HasRow)
            {
                int storageType = view.dataView[view.Row].Row.Field<int>("StorageType");
                switch (storageType)
                {
                    case 3:
                    case 6:
                    case 7:
                        return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// AuthType and UserName are disabled when TransferType is "C" or empty, or when the type
        /// is 2, 3, 6 or 7. For example, type 1 with "S" leaves both editable.
        /// </summary>
        private bool CheckAuthTypeEnable(RowRuleDelegateArgs args)
        {
            if (view.HasRow)
            {
                if (view.dataView[view.Row]["TransferType"].ToString().Equals("C", StringComparison.OrdinalIgnoreCase) ||
                    string.IsNullOrEmpty(view.dataView[view.Row]["TransferType"].ToString()))
                {
                    return true;
                }

                int storageType = view.dataView[view.Row].Row.Field<int>("StorageType");
                if (storageType == 3 ||
                    storageType == 2 ||
                    storageType == 6 ||
                    storageType == 7)
                {
                    // NTLM option is always disabled for these storgetype
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same checks as CheckAuthTypeEnable, plus AuthType "IDP" disables the password. The type
        /// comes from CurrentStorageType, so an unparsable value counts as 0 and the password stays
        /// editable.
        /// </summary>
        private bool CheckUserPwdEnable(RowRuleDelegateArgs args)
        {
            if (view.HasRow)
            {
                if (view.dataView[view.Row]["TransferType"].ToString().Equals("C", StringComparison.OrdinalIgnoreCase) ||
                    string.IsNullOrEmpty(view.dataView[view.Row]["TransferType"].ToString()))
                {
                    return true;
                }

                if(view.dataView[view.Row]["AuthType"].ToString().Equals("IDP", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                int storageType = CurrentStorageType(view);
                if (storageType == 3 ||
                    storageType == 2 ||
                    storageType == 6 ||
                    storageType == 7)
                {
                    // NTLM option is always disabled for these storgetype
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// TransferType is disabled for types 3, 6 and 7. For type 2 it is disabled only under
        /// multi-tenant, where StorageTypeChanged has fixed it to "C". Every other type, and type 2
        /// without multi-tenant, can edit it.
        /// </summary>
        private bool CheckTransferTypeEnable(RowRuleDelegateArgs args)
        {
            if (view.HasRow)
            {
                int storageType = view.dataView[view.Row].Row.Field<int>("StorageType");
                switch (storageType)
                {
                    case 3:
                    case 6:
                    case 7:
                        return true;
                    case 2:
                        if(isMultiTenant)
                        {
                            return true;
                        }
                        return false;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on every view notification. It limits the auth type choices to those allowed for
        /// the current storage type; the empty code is always kept so the field can be blank. The
        /// storage type list shows only unused types while the current row is being added (RowMod
        /// "A"), so a new record can't reuse a stored type. Existing rows see the full list, so
        /// their own value still resolves. The parameter named view hides the field of the same
        /// name.
        /// </summary>
        void View_EpiViewNotification(Ice.Lib.Framework.EpiDataView view, Ice.Lib.Framework.EpiNotifyArgs args)
        {
            bool isAdd = false;
            if (view.HasRow)
            {
                isAdd = view.dataView[view.Row]["RowMod"].ToString().Equals("A",StringComparison.OrdinalIgnoreCase);
                switch (CurrentStorageType(view))
                {
                    case 1:
                        dvAuthType.RowFilter = "Code = '' or Code = 'NTLM' or Code = 'SPO'";
                        break;
                    case 5:
                        dvAuthType.RowFilter = "Code = '' or Code = 'NTLM' or Code = 'UserName' or Code = 'IDP'";
                        break;
                    case 6:
                        dvAuthType.RowFilter = "Code = '' or Code = 'DropBox'";
                        break;
                    case 7:
                        dvAuthType.RowFilter = "Code = '' or Code = 'Google'";
                        break;
                    default:
                        dvAuthType.RowFilter = "Code = '' or Code = 'NTLM' or Code = 'UserName'";
                        break;
                }

            }
            if(isAdd)
            {
                dvStorageType.RowFilter = "Used = false";
            }
            else
            {
                dvStorageType.RowFilter = "";
            }
        }

        /// <summary>
        /// Returns 0 when there is no row, or when StorageType is empty, DBNull or not numeric,
        /// because TryParse leaves result at 0 on failure.
        /// </summary>
        internal int CurrentStorageType(EpiDataView view)
        {
            int result = 0;
            if(view.HasRow)
            {
                int.TryParse(view.dataView[view.Row]["StorageType"].ToString(), out result);
            }
            return result;
        }

        /***********************************************************
         * Acquire all transaction specific field value here
         * instead of using the formbinding values
         * ********************************************************/
        private bool testConnection()
        {             
            // Dispatches on the storage type. Types 1 and 5 pass the row's connection fields, with
            // the password decoded, to a helper and show the text it returns. Types 6 and 7
            // authenticate with the stored token. Other types do nothing.
            if (view.HasRow)
            {
                DmsStorageTypeDataSet.DmsStorageTypeRow sRow = (DmsStorageTypeDataSet.DmsStorageTypeRow)view.dataView[view.Row].Row;
                switch (sRow.StorageType)
                {
                    case 1: // Sharepoint
                        EpiMessageBox.Show(Ice.Lib.Attachments.SharePointLibraryHelper.
                            TestSPConnectionCompany(
                            base.CoreSession, "",
                            sRow.UserName, sRow.Domain, DecodeString(sRow.UserPwd), sRow.AuthType, sRow.BaseURI),
                        Strings.TestConnection, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case 5: // DocuStar, note strage
                        EpiMessageBox.Show(DocStarLibraryHelper.TestDocStarConnection(base.CoreSession, "", sRow.UserName, sRow.Domain,
                            DecodeString(sRow.UserPwd), sRow.AuthType, sRow.BaseURI), Strings.TestConnection, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case 6: // DropBox
                        TestDropBoxConnection();
                        break;
                    case 7: // Google Drive
                        TestGoogleConnection();
                        break;
                    default:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Only type 2 can browse. In client mode ("C") it opens a local folder dialog; otherwise
        /// it opens a server folder dialog rooted at CompanyData. Assigning BaseURI passes through
        /// ColumnChanging, so the chosen path is checked by ValAttachDir.
        /// </summary>
        private void browseURI()
        {
            if (view.HasRow)
            {
                if (((DmsStorageTypeDataSet.DmsStorageTypeRow)view.dataView[view.Row].Row).StorageType != 2)
                {
                    return;
                }
                if (view.dataView[view.Row]["TransferType"] != DBNull.Value && view.dataView[view.Row]["TransferType"].ToString().Equals("C", StringComparison.OrdinalIgnoreCase))
                {
                    using (FolderBrowserDialog browseDialog = new FolderBrowserDialog())
                    {
                        if (browseDialog.ShowDialog() == DialogResult.OK)
                        {
                            view.dataView[view.Row].BeginEdit();
                            view.dataView[view.Row]["BaseURI"] = browseDialog.SelectedPath;
                            view.dataView[view.Row].EndEdit();
                        }
                    }
                }
                else
                {
                    using (FolderDialog serverDialog = new FolderDialog((Ice.Core.Session)base.Session, SpecialFolder.CompanyData))
                    {
                        if (serverDialog.ShowDialog() == DialogResult.OK)
                        {
                            view.dataView[view.Row].BeginEdit();
                            view.dataView[view.Row]["BaseURI"] = serverDialog.SelectedPath;
                            view.dataView[view.Row].EndEdit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only type 2 paths are checked. In client mode it writes and then deletes a randomly
        /// named file to prove the folder is writable, and only warns on failure. In server mode it
        /// asks the server whether the directory exists and throws DirectoryNotFoundException,
        /// which rejects the value in ColumnChanging.
        /// </summary>
        private void ValAttachDir(string attachDir)
        {
            if (((DmsStorageTypeDataSet.DmsStorageTypeRow)view.dataView[view.Row].Row).StorageType != 2)
            {
                return;
            }

            if (view.dataView[view.Row]["TransferType"] != DBNull.Value && view.dataView[view.Row]["TransferType"].ToString().Equals("C", StringComparison.OrdinalIgnoreCase))
            {// client mode
                try
                {
                    string path = Path.Combine(attachDir, Path.GetRandomFileName());
                    File.WriteAllText(path, "Attachment Path");
                    if(File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                catch
                {
                    EpiMessageBox.Show(Strings.InvalidFileSystem, Strings.ValPath, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {// server mode
                if (!AttachmentAdapter.ServerDirectoryExists(this, attachDir))
                {
                    throw new DirectoryNotFoundException(Strings.InvalidFileSystem);
                }
            }
        }


        /// <summary>
        /// Types 1 and 5 create a document library or company folder. Types 6 and 7 import a
        /// credential into CredentialToken instead.
        /// </summary>
        private bool testCreateFolder()
        {
            if (view.HasRow)
            {
                int stType = ((DmsStorageTypeDataSet.DmsStorageTypeRow)view.dataView[view.Row].Row).StorageType;
                switch (stType)
                {
                    case 1:
                        createSharePointLibrary();
                        break;

                    case 5:
                        CreateDocStarLibrary();
                        break;

                    case 6:
                        ImportDropBoxKey();
                        break;

                    case 7:
                        ImportGoogleAccountKey();
                        break;

                    default:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// The record is saved first so the library helper can read it (see the existing comment).
        /// A wait cursor shows meanwhile, and nothing is created unless the session has a company
        /// ID.
        /// </summary>
        private void createSharePointLibrary()
        {
            //save the record for other coompany access in createsharepointlibrary
            this.Update();
            this.EpiBaseForm.Cursor = Cursors.WaitCursor;
            Ice.Core.Session curSession = base.Session as Ice.Core.Session;
            if (curSession != null && (!string.IsNullOrEmpty(curSession.CompanyID)))
            {
                bool success = SharePointLibraryHelper.CreateDocumentLibrary(this, "");
                if (success)
                {
                    Ice.Lib.EpiMessageBox.Show(string.Format(Ice.UI.App.DmsStorageTypeEntry.Resources.Strings.SharePointLibraryCreated(curSession.CompanyID)));
                }
            }
            this.EpiBaseForm.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same save-first sequence as createSharePointLibrary, using the company folder helper.
        /// </summary>
        private void CreateDocStarLibrary()
        {
            //save the record for other coompany access in CreateCompanyFolder
            this.Update();
            this.EpiBaseForm.Cursor = Cursors.WaitCursor;
            Ice.Core.Session curSession = base.Session as Ice.Core.Session;
            if (curSession != null && (!string.IsNullOrEmpty(curSession.CompanyID)))
            {
               bool success = DocStarLibraryHelper.CreateCompanyFolder(this);
                if (success)
                {
                    Ice.Lib.EpiMessageBox.Show(string.Format(Ice.UI.App.DmsStorageTypeEntry.Resources.Strings.DocumentFolderCreated(curSession.CompanyID)));
                }
            }
            this.EpiBaseForm.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Reads the chosen file's text, encrypts it to Base64 into CredentialToken, commits the
        /// row and notifies the view so rules re-run. FilterIndex is 1-based, so 2 preselects "All
        /// files". An empty file leaves the token unchanged.
        /// </summary>
        private void ImportGoogleAccountKey()
        {
            using OpenFileDialog open = new OpenFileDialog();
            open.Title = Strings.ImportGoogleKey;
            open.Filter = "json files (*.json)|*.json|All files (*.*)|*.*";
            open.FilterIndex = 2;
            open.RestoreDirectory = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                string strJson = File.ReadAllText(open.FileName);
                if (!string.IsNullOrEmpty(strJson))
                {
                    view.dataView[view.Row]["CredentialToken"] = Encryptor.EncryptToBase64String(strJson);
                    view.dataView[view.Row].Row.EndEdit();
                    view.Notify(new EpiNotifyArgs(this, view.Row, EpiTransaction.NotifyType.Initialize));
                }
            }
        }

        /// <summary>
        /// Takes the access token typed into the token form and stores it encrypted, as
        /// ImportGoogleAccountKey does with the key file. An empty token leaves the stored value
        /// alone.
        /// </summary>
        private void ImportDropBoxKey()
        {
            using Forms.DropBoxTokenForm dropBoxTokenForm = new Forms.DropBoxTokenForm(this);
            if(dropBoxTokenForm.ShowDialog() == DialogResult.OK)
            {
                string repToken = dropBoxTokenForm.txtAccessToken.Text;
                if (!string.IsNullOrEmpty(repToken))
                {
                    view.dataView[view.Row]["CredentialToken"] = Encryptor.EncryptToBase64String(repToken);
                    view.dataView[view.Row].Row.EndEdit();
                    view.Notify(new EpiNotifyArgs(this, view.Row, EpiTransaction.NotifyType.Initialize));
                }
            }
        }

        /// <summary>
        /// Shows an information message and stops when no token is stored. Otherwise it decrypts
        /// the token, authenticates once through a disposable GoogleStorage, and reports success or
        /// the exception's message.
        /// </summary>
        private void TestGoogleConnection()
        {
            if (view.dataView[view.Row]["CredentialToken"] == DBNull.Value || string.IsNullOrEmpty(view.dataView[view.Row]["CredentialToken"].ToString()))
            {
                EpiMessageBox.Show(Strings.GoogleCredentialMissing, Strings.TestConnection, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string cStr = Encryptor.DecryptToString(view.dataView[view.Row]["CredentialToken"].ToString());
            try
            {
                using (GoogleStorage gStorage = new GoogleStorage(cStr, ""))
                {
                    gStorage.Authenticate();
                }
                EpiMessageBox.Show(Strings.GoogleConnectionValid, Strings.TestConnection, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception e)
            {
                EpiMessageBox.Show(Strings.GoogleConnectionNotValid(e.Message), Strings.TestConnection, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same steps as TestGoogleConnection with DropboxStorage, but the failure
        /// message does not include the exception text.
        /// </summary>
        private void TestDropBoxConnection()
        {
            if (view.dataView[view.Row]["CredentialToken"] == DBNull.Value || string.IsNullOrEmpty(view.dataView[view.Row]["CredentialToken"].ToString()))
            {
                EpiMessageBox.Show(Strings.DropBoxCredentialMissing, Strings.TestConnection, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string cStr = Encryptor.DecryptToString(view.dataView[view.Row]["CredentialToken"].ToString());
            try
            {
                using (DropboxStorage dStorage = new DropboxStorage(cStr))
                {
                    dStorage.Authenticate();
                }
                EpiMessageBox.Show(Strings.DropBoxConnectionValid, Strings.TestConnection, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                EpiMessageBox.Show(Strings.DropBoxConnectionNotValid, Strings.TestConnection, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
