using System;
using System.Collections;
using System.Data;
using System.Linq;
using Bralerio.Shared;
using MySqlConnector;

namespace Bralerio.Shared.DataAccess
{
    /// <summary>Runs stored procedures: values in the procedure's parameter order, or one DBParameters bound by name.</summary>
    public class DataLib
    {
        private readonly string connectionString;
        private string database;

        public DataLib(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>The same connection, running in another database.</summary>
        public DataLib In(string dbName)
        {
            return new DataLib(connectionString) { database = dbName };
        }

        public DataSet GetDataSet(string procName, params object[] values)
        {
            using var connection = new MySqlConnection(connectionString);
            connection.Open();
            if (database != null) connection.ChangeDatabase(database);
            using var command = new MySqlCommand(procName, connection);
            if (values.Length == 1 && values[0] is DBParameters parameters)
            {
                command.CommandType = CommandType.StoredProcedure;
                foreach (var pair in parameters) command.Parameters.AddWithValue(pair.Key, pair.Value ?? DBNull.Value);
            }
            else
            {
                command.CommandText = "CALL " + procName + "(" + string.Join(",", values.Select((v, i) => "@p" + i)) + ")";
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            var dataSet = new DataSet();
            new MySqlDataAdapter(command).Fill(dataSet);
            return dataSet;
        }

        public DataTable GetDataTable(string procName, params object[] values)
        {
            var dataSet = GetDataSet(procName, values);
            return dataSet.Tables.Count > 0 ? dataSet.Tables[0] : new DataTable();
        }

        public DataRow GetDataRow(string procName, params object[] values)
        {
            var table = GetDataTable(procName, values);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>The first column of the first row, or the type's default when there is none.</summary>
        public T GetValue<T>(string procName, params object[] values)
        {
            var row = GetDataRow(procName, values);
            return row == null || row.IsNull(0) ? default : (T)Convert.ChangeType(row[0], typeof(T));
        }

        public void Execute(string procName, params object[] values)
        {
            GetDataSet(procName, values);
        }

        /// <summary>Runs the procedure once per row (its columns and the extra values by name); returns the total of the values it selects.</summary>
        public int ForEachRow(string procName, IEnumerable rows, DBParameters extra = null)
        {
            int total = 0;
            foreach (DataRow row in rows) total += GetValue<int>(procName, new DBParameters(row, extra));
            return total;
        }
    }
}
