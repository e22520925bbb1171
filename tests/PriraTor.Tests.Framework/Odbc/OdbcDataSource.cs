namespace PriraTor.Tests.Framework.Odbc
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.IO;
    using Xunit;

    /// <summary>
    /// A real ODBC data source made here: the DSN "PriraTorOdbc" in a unixODBC user file that ODBCINI names, on Debian's
    /// SQLite3 ODBC driver (unixodbc, libsqliteodbc), over a new database file. The tests make their tables in it.
    /// </summary>
    public sealed class OdbcDataSource : IDisposable
    {
        public const string Dsn = "PriraTorOdbc";

        public OdbcDataSource()
        {
            Folder = TestPaths.NewFolder();
            var ini = Path.Combine(Folder, "odbc.ini");
            File.WriteAllText(ini, $"[{Dsn}]\nDriver=SQLite3\nDatabase={Path.Combine(Folder, "data.db")}\n");
            Environment.SetEnvironmentVariable("ODBCINI", ini);
        }

        public string Folder { get; }

        public void Execute(string sql)
        {
            using (var connection = new OdbcConnection("DSN=" + Dsn))
            using (var command = new OdbcCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public DataTable Query(string sql)
        {
            using (var adapter = new OdbcDataAdapter(sql, "DSN=" + Dsn))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public void Dispose() => Directory.Delete(Folder, true);
    }

    /// <summary>One data source for the process: unixODBC reads the DSN file once.</summary>
    [CollectionDefinition(Name)]
    public sealed class OdbcDataSourceCollection : ICollectionFixture<OdbcDataSource>
    {
        public const string Name = "ODBC data source";
    }
}
