using System;
using System.Data;

namespace Ice.BO
{
    internal static class Schema
    {
        /// <summary>Adds the columns, each with the empty value of its type as default, so no field reads as null.</summary>
        internal static DataTable AddColumns(DataTable table, params (string Name, Type Type)[] columns)
        {
            foreach (var (name, type) in columns)
            {
                table.Columns.Add(name, type).DefaultValue = type == typeof(string) ? "" : type == typeof(Guid) ? Guid.Empty : Activator.CreateInstance(type);
            }
            return table;
        }
    }
}
