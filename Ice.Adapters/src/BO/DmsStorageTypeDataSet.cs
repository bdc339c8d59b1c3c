/*
 * Defines a typed dataset for document-storage settings and a lookup from a numeric storage-type
 * code to its display text. The one table creates its columns through Schema.AddColumns, so new
 * rows start with typed defaults instead of DBNull. The table's two row-factory overrides make
 * every row a DmsStorageTypeRow, whose properties give typed access to some of the columns.
 */
using System;
using System.Data;

namespace Ice.BO
{
    /// <summary>The storage types of the document management system, one row a type and company.</summary>
    public class DmsStorageTypeDataSet : DataSet
    {
        public DmsStorageTypeDataSet()
        {
            DataSetName = "DmsStorageTypeDataSet";
            // The table names itself in its base constructor, and the DmsStorageType property
            // below finds it by that same name, so the two strings must stay equal.
            Tables.Add(new DmsStorageTypeDataTable());
        }

        public DmsStorageTypeDataTable DmsStorageType => (DmsStorageTypeDataTable)Tables["DmsStorageType"];

        public class DmsStorageTypeDataTable : DataTable
        {
            public DmsStorageTypeDataTable() : base("DmsStorageType")
            {
                Schema.AddColumns(this, ("Company", typeof(string)), ("StorageType", typeof(int)), ("StorageTypeEnabled", typeof(bool)),
                    ("BaseURI", typeof(string)), ("CompanyDefaultStorage", typeof(bool)), ("CanViewInProvider", typeof(bool)),
                    ("CredentialToken", typeof(string)), ("UserName", typeof(string)), ("UserPwd", typeof(string)), ("Domain", typeof(string)),
                    ("AuthType", typeof(string)), ("TransferType", typeof(string)), ("SysRevID", typeof(long)), ("SysRowID", typeof(Guid)),
                    ("StorageTypeDesc", typeof(string)), ("TempUserPwd", typeof(string)), ("BitFlag", typeof(int)), ("RowMod", typeof(string)));
            }

            /// <summary>
            /// GetRowType and NewRowFromBuilder work together: NewRow goes through
            /// NewRowFromBuilder, so each row the table makes is a DmsStorageTypeRow that the typed
            /// accessors can use.
            /// </summary>
            protected override Type GetRowType() => typeof(DmsStorageTypeRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DmsStorageTypeRow(builder);
        }

        public class DmsStorageTypeRow : DataRow
        {
            internal DmsStorageTypeRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each accessor casts the stored object directly, so reading a column that holds
            /// DBNull throws InvalidCastException; new rows avoid this through the column defaults.
            /// Columns with no accessor, such as Company or SysRowID, are read through the indexer.
            /// </summary>
            public int StorageType { get => (int)this["StorageType"]; set => this["StorageType"] = value; }
            public string StorageTypeDesc { get => (string)this["StorageTypeDesc"]; set => this["StorageTypeDesc"] = value; }
            public string BaseURI { get => (string)this["BaseURI"]; set => this["BaseURI"] = value; }
            public string TransferType { get => (string)this["TransferType"]; set => this["TransferType"] = value; }
            public string Domain { get => (string)this["Domain"]; set => this["Domain"] = value; }
            public string UserName { get => (string)this["UserName"]; set => this["UserName"] = value; }
            public string UserPwd { get => (string)this["UserPwd"]; set => this["UserPwd"] = value; }
            public string TempUserPwd { get => (string)this["TempUserPwd"]; set => this["TempUserPwd"] = value; }
            public string CredentialToken { get => (string)this["CredentialToken"]; set => this["CredentialToken"] = value; }
            public string AuthType { get => (string)this["AuthType"]; set => this["AuthType"] = value; }
        }
    }
}

namespace Ice.BO.DmsStorageType
{
    public static class DmsStorageTypeSupport
    {
        /// <summary>The description of a storage type code; an unknown code has none.</summary>
        public static string StorageTypeDescLookup(int storageType)
        {
            // Codes without a case, for example 4 or 0, take the default branch.
            switch (storageType)
            {
                case 1: return "SharePoint";
                case 2: return "File System";
                case 3: return "Database";
                case 5: return "DocStar ECM";
                case 6: return "Dropbox";
                case 7: return "Google Drive";
                default: return "";
            }
        }
    }
}
