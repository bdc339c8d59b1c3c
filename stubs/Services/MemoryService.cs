/*
 * STAND-IN for the business object server, which cannot be had: each business object keeps its
 * records in memory of this process, one store a business object shared by all its proxies, for
 * the session's company. Reads copy rows out; Update checks every added, changed and deleted row
 * before it applies any, then accepts the caller's dataset. Compiled into Ice.Adapters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ice.Common;

namespace Ice.Proxy.BO
{
    public abstract class MemoryService<TContract, TDataSet> : Brironix.ServiceModel.Channels.ImplBase<TContract> where TDataSet : DataSet, new()
    {
        private static readonly TDataSet store = new TDataSet();

        protected string Company => ((Ice.Core.Session)Session).CompanyID;

        /// <summary>The key columns of a table, Company first.</summary>
        protected abstract string[] Keys(string tableName);

        /// <summary>Throws when a row to be saved breaks a rule of the business object.</summary>
        protected virtual void Validate(DataRow row) { }

        protected IEnumerable<DataRow> Stored(string tableName, string whereClause)
        {
            return store.Tables[tableName].Select(whereClause).Where(row => (string)row["Company"] == Company);
        }

        /// <summary>Copies a page of rows (all when pageSize is 0) into the result's table.</summary>
        protected T Read<T>(T result, string resultTable, IEnumerable<DataRow> rows, int pageSize, int absolutePage, out bool morePages) where T : DataSet
        {
            var list = rows.ToList();
            var page = pageSize > 0 ? list.Skip(pageSize * absolutePage).Take(pageSize).ToList() : list;
            morePages = pageSize > 0 && list.Count > pageSize * (absolutePage + 1);
            var table = result.Tables[resultTable];
            foreach (var row in page)
            {
                var copy = table.NewRow();
                foreach (DataColumn column in table.Columns) copy[column.ColumnName] = row[column.ColumnName];
                table.Rows.Add(copy);
            }
            result.AcceptChanges();
            return result;
        }

        protected TDataSet ReadOne(string tableName, IEnumerable<DataRow> rows)
        {
            var result = Read(new TDataSet(), tableName, rows, 0, 0, out _);
            if (result.Tables[tableName].Rows.Count == 0) throw new BusinessObjectException("Record not found.");
            return result;
        }

        /// <summary>Adds a new row for the session's company to the caller's table.</summary>
        protected DataRow NewRow(DataTable table, params (string Column, object Value)[] values)
        {
            var row = table.NewRow();
            row["Company"] = Company;
            row["SysRowID"] = Guid.NewGuid();
            row["RowMod"] = "A";
            foreach (var (column, value) in values) row[column] = value;
            table.Rows.Add(row);
            return row;
        }

        private DataRow Find(DataRow row, DataRowVersion version)
        {
            var keys = Keys(row.Table.TableName);
            return store.Tables[row.Table.TableName].Rows.Cast<DataRow>()
                .FirstOrDefault(stored => keys.All(key => Equals(stored[key], key == "Company" ? Company : row[key, version])));
        }

        protected void Remove(string tableName, Func<DataRow, bool> match)
        {
            foreach (var row in Stored(tableName, "").Where(match).ToList()) row.Delete();
            store.AcceptChanges();
        }

        public void Update(TDataSet ds)
        {
            var changed = ds.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<DataRow>()).Where(r => r.RowState != DataRowState.Unchanged).ToList();
            foreach (var row in changed.Where(r => r.RowState != DataRowState.Deleted))
            {
                var existing = Find(row, DataRowVersion.Current);
                if (existing != null && (row.RowState == DataRowState.Added || existing != Find(row, DataRowVersion.Original)))
                    throw new BusinessObjectException("A record with this key already exists.");
                Validate(row);
            }
            foreach (var row in changed)
            {
                if (row.RowState == DataRowState.Added)
                {
                    row["Company"] = Company;
                    store.Tables[row.Table.TableName].Rows.Add(row.ItemArray);
                }
                else
                {
                    var stored = Find(row, DataRowVersion.Original);
                    if (row.RowState == DataRowState.Deleted) stored?.Delete();
                    else if (stored != null) stored.ItemArray = row.ItemArray;
                }
            }
            foreach (DataRow row in store.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<DataRow>()).Where(r => r.RowState != DataRowState.Deleted)) row["RowMod"] = "";
            store.AcceptChanges();
            foreach (var row in changed.Where(r => r.RowState != DataRowState.Deleted)) row["RowMod"] = "";
            ds.AcceptChanges();
        }
    }
}
