using System;
using System.Collections.Generic;
using System.Data;

namespace Bralerio.Shared
{
    /// <summary>Named values for a stored procedure's parameters (names without '@').</summary>
    public class DBParameters : Dictionary<string, object>
    {
        public DBParameters() : base(StringComparer.OrdinalIgnoreCase) { }

        /// <summary>The row's columns by name, then the extra values.</summary>
        public DBParameters(DataRow row, DBParameters extra = null) : this()
        {
            foreach (DataColumn column in row.Table.Columns) this[column.ColumnName] = row[column];
            if (extra != null) foreach (var pair in extra) this[pair.Key] = pair.Value;
        }
    }
}
