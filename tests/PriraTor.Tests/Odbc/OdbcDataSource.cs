namespace PriraTor.Tests.Odbc
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.IO;
    using System.Linq;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// A real ODBC data source made here: the DSN "PriraTorOdbc" in a unixODBC user file that ODBCINI names (the
    /// ConnectorHost the runtime starts inherits it), on Debian's SQLite3 ODBC driver (unixodbc, libsqliteodbc), over a
    /// new database file. The connector is installed once: ODBC.dll and its own dependencies in an application's
    /// Connectors/ODBC, read into a catalogue.
    /// </summary>
    public sealed class OdbcDataSource : IDisposable
    {
        public const string Dsn = "PriraTorOdbc";

        public OdbcDataSource()
        {
            var checkout = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(checkout.FullName, "PriraTor.sln")))
                checkout = checkout.Parent;
            Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "odbc-" + Guid.NewGuid().ToString("N"))).FullName;
            var ini = Path.Combine(Folder, "odbc.ini");
            File.WriteAllText(ini, $"[{Dsn}]\nDriver=SQLite3\nDatabase={Path.Combine(Folder, "data.db")}\n");
            Environment.SetEnvironmentVariable("ODBCINI", ini);
            // The test's own connections name the driver and file: .NET sets ODBCINI for the processes it starts only.
            _connectionString = $"Driver=SQLite3;Database={Path.Combine(Folder, "data.db")}";

            var connectors = Path.Combine(Folder, "app", "Connectors");
            var folder = Directory.CreateDirectory(Path.Combine(connectors, "ODBC")).FullName;
            foreach (var file in Directory.GetFiles(Path.Combine(checkout.FullName, "projects", "ODBC", "bin", "Debug", "net48")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var catalogue = new CatalogueFile(Path.Combine(Folder, "app", "Integrations.json"), false, new ListLogger());
            catalogue.RefreshConnectorAssemblies(connectors);
            Assembly = catalogue.ConnectorAssemblies.Single();
        }

        private readonly string _connectionString;

        public string Folder { get; }

        /// <summary>The connector assembly as the catalogue lists it (its manifest comes from the ConnectorHost).</summary>
        public IntegrationAssemblyInfo Assembly { get; }

        public void Execute(string sql)
        {
            using var connection = new OdbcConnection(_connectionString);
            using var command = new OdbcCommand(sql, connection);
            connection.Open();
            command.ExecuteNonQuery();
        }

        public DataTable Query(string sql)
        {
            using var adapter = new OdbcDataAdapter(sql, _connectionString);
            var table = new DataTable();
            adapter.Fill(table);
            return table;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ODBCINI", null);
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>One data source for the process: unixODBC reads the DSN file once.</summary>
    [CollectionDefinition(Name)]
    public sealed class OdbcDataSourceCollection : ICollectionFixture<OdbcDataSource>
    {
        public const string Name = "ODBC data source";
    }
}
