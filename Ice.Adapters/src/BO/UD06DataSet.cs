/*
 * Builds the UD06 record dataset, which has a main table and an attachment table, and a smaller
 * list dataset for searches. The attachment table repeats Company and the five key columns, so
 * each attachment row can be tied to its record. DrawingSeq tells apart the attachments of one
 * record.
 */
using System;
using System.Data;

namespace Ice.BO
{
    /// <summary>User-defined table UD06 with its attachments; a record has five key parts.</summary>
    public class UD06DataSet : DataSet
    {
        public UD06DataSet()
        {
            DataSetName = "UD06DataSet";
            Tables.Add(Schema.AddColumns(new DataTable("UD06"), ("Company", typeof(string)), ("Key1", typeof(string)), ("Key2", typeof(string)),
                ("Key3", typeof(string)), ("Key4", typeof(string)), ("Key5", typeof(string)), ("Character01", typeof(string)),
                ("SysRowID", typeof(Guid)), ("RowMod", typeof(string))));
            Tables.Add(Schema.AddColumns(new DataTable("UD06Attch"), ("Company", typeof(string)), ("Key1", typeof(string)), ("Key2", typeof(string)),
                ("Key3", typeof(string)), ("Key4", typeof(string)), ("Key5", typeof(string)), ("DrawingSeq", typeof(int)),
                ("FileName", typeof(string)), ("DrawDesc", typeof(string)), ("SysRowID", typeof(Guid)), ("RowMod", typeof(string))));
        }
    }

    /// <summary>The list form of UD06: keys and the description column.</summary>
    public class UD06ListDataSet : DataSet
    {
        public UD06ListDataSet()
        {
            DataSetName = "UD06ListDataSet";
            // The list table keeps only the six identifying columns and Character01, with no
            // SysRowID or RowMod, so it serves for picking records rather than editing them.
            Tables.Add(Schema.AddColumns(new DataTable("UD06List"), ("Company", typeof(string)), ("Key1", typeof(string)), ("Key2", typeof(string)),
                ("Key3", typeof(string)), ("Key4", typeof(string)), ("Key5", typeof(string)), ("Character01", typeof(string))));
        }
    }
}
