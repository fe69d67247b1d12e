using System;
using System.Data;
using Bralerio.Shared.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Db
{
    public const string Name = "mfwe";
    /// <summary>
    /// MFWE_CONNECTION overrides the local default.
    /// </summary>
    static readonly string connection = Environment.GetEnvironmentVariable("MFWE_CONNECTION") ?? "Server=127.0.0.1;Database=mfwe;User ID=mfwe;Password=mfwe";
    public static readonly DataLib Lib = new DataLib(connection);
    /// <summary>
    /// Masked to 20 bits (0..1,048,575) so each run starts from another id. The increment takes no
    /// lock; tests run one at a time.
    /// </summary>
    static int next = Environment.TickCount & 0xFFFFF;

    /// <summary>A number that no other test uses.</summary>
    public static int Id() => ++next;

    /// <summary>Runs plain SQL (master rows that no call writes); returns the first value it selects.</summary>
    public static object Sql(string sql)
    {
        using var c = new MySqlConnector.MySqlConnection(connection);
        c.Open();
        return new MySqlConnector.MySqlCommand(sql, c).ExecuteScalar();
    }

    /// <summary>A table of one or more rows: columns, then the values row by row.</summary>
    public static DataTable Table(string[] columns, params object[] values)
    {
        var t = new DataTable();
        foreach (var c in columns) t.Columns.Add(c);
        // Values are cut into rows of columns.Length. With 3 columns and 6 values there are 2
        // rows. A remainder throws.
        for (int i = 0; i < values.Length; i += columns.Length) t.Rows.Add(values[i..(i + columns.Length)]);
        return t;
    }
}
