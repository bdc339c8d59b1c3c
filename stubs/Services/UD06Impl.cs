/*
 * STAND-IN for the UD06 business object server (see MemoryService).
 */
using System.Data;
using System.Linq;
using Ice.BO;
using Ice.Common;
using Ice.Contracts;

namespace Ice.Proxy.BO
{
    public class UD06Impl : MemoryService<UD06SvcContract, UD06DataSet>, UD06SvcContract
    {
        private static readonly string[] recordKeys = { "Company", "Key1", "Key2", "Key3", "Key4", "Key5" };

        protected override string[] Keys(string tableName)
            => tableName == "UD06" ? recordKeys : recordKeys.Concat(new[] { "DrawingSeq" }).ToArray();

        protected override void Validate(DataRow row)
        {
            if (row.Table.TableName == "UD06" && (string)row["Key1"] == "")
                throw new BusinessObjectException("Key1 is required.");
        }

        private static bool Matches(DataRow row, params string[] keys)
            => keys.Select((key, i) => (string)row["Key" + (i + 1)] == key).All(equal => equal);

        public UD06DataSet GetByID(string key1, string key2, string key3, string key4, string key5)
        {
            var result = ReadOne("UD06", Stored("UD06", "").Where(r => Matches(r, key1, key2, key3, key4, key5)));
            return Read(result, "UD06Attch", Stored("UD06Attch", "").Where(r => Matches(r, key1, key2, key3, key4, key5)), 0, 0, out _);
        }

        public void DeleteByID(string key1, string key2, string key3, string key4, string key5)
        {
            Remove("UD06Attch", r => Matches(r, key1, key2, key3, key4, key5));
            Remove("UD06", r => Matches(r, key1, key2, key3, key4, key5));
        }

        public UD06ListDataSet GetList(string whereClause, int pageSize, int absolutePage, out bool morePages)
            => Read(new UD06ListDataSet(), "UD06List", Stored("UD06", whereClause), pageSize, absolutePage, out morePages);

        public UD06DataSet GetRows(string whereClauseUD06, string whereClauseUD06Attch, int pageSize, int absolutePage, out bool morePages)
        {
            var result = Read(new UD06DataSet(), "UD06", Stored("UD06", whereClauseUD06), pageSize, absolutePage, out morePages);
            var records = result.Tables["UD06"].Rows.Cast<DataRow>().ToList();
            var attachments = Stored("UD06Attch", whereClauseUD06Attch).Where(a => records.Any(r => recordKeys.Skip(1).All(k => Equals(r[k], a[k]))));
            return Read(result, "UD06Attch", attachments, 0, 0, out _);
        }

        public void GetNewUD06(UD06DataSet ds, string key1, string key2, string key3, string key4)
            => NewRow(ds.Tables["UD06"], ("Key1", key1), ("Key2", key2), ("Key3", key3), ("Key4", key4));

        /// <summary>The new attachment takes the next drawing sequence of its record.</summary>
        public void GetNewUD06Attch(UD06DataSet ds, string key1, string key2, string key3, string key4, string key5)
        {
            var sequences = Stored("UD06Attch", "").Concat(ds.Tables["UD06Attch"].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
                .Where(r => Matches(r, key1, key2, key3, key4, key5)).Select(r => (int)r["DrawingSeq"]);
            NewRow(ds.Tables["UD06Attch"], ("Key1", key1), ("Key2", key2), ("Key3", key3), ("Key4", key4), ("Key5", key5), ("DrawingSeq", sequences.DefaultIfEmpty(0).Max() + 1));
        }

        public void GetaNewUD06(UD06DataSet ds) => NewRow(ds.Tables["UD06"]);
    }
}
