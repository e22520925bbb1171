/*
 * Drives the ODBC connector's bulk import and data-source lookup against the DSN of the shared
 * OdbcDataSource fixture. Host<T> repeats the host's setup and takes the first registered action
 * of interface T, with its settings defined. Table gives each test a fresh table name, so tests
 * sharing the one data source do not see each other's rows. The tests cover a bulk import that
 * copies listed files and marks their rows, the blank-query failure, and lookups that select, list
 * columns and insert. They also cover the search query builder's quoting and its disposal.
 */
namespace PriraTor.Tests.Framework.Odbc
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Odbc.Client;
    using PriraTor.Connectors.Odbc.Client.Actions;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Actions.DataSource;
    using PriraTor.Connectors.Sdk.Client.Actions.Import;
    using Xunit;

    /// <summary>
    /// The ODBC connector's bulk import and data-source lookup, which the ConnectorHost does not carry, called as a host
    /// calls them: the connector created, its actions registered, loaded, its connection settings defined and set to the
    /// DSN made here, each action made through the registrar and called with an ActionContext.
    /// </summary>
    [Collection(OdbcDataSourceCollection.Name)]
    public sealed class OdbcClientTests
    {
        private readonly OdbcDataSource _source;

        /// <summary>
        /// xUnit hands in the fixture of the OdbcDataSourceCollection, which every test of that
        /// collection shares.
        /// </summary>
        public OdbcClientTests(OdbcDataSource source) => _source = source;

        /// <summary>The host's steps before an action runs; the action of that interface with its settings defined.</summary>
        private static (T Action, ActionContext Context, SettingCollection Connection, SettingCollection Settings) Host<T>() where T : IActionProvider
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var context = new ActionContext(NullLogger.Instance);
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            connection["DataSourceName"].Value = OdbcDataSource.Dsn;
            // First is used, not Single: if several registered actions share the interface, the
            // earliest registered one is used.
            var action = actions.Items.First(i => i.InterfaceType == typeof(T)).CreateInstance<T>();
            var settings = new SettingCollection();
            action.SettingDefinitions(context, settings);
            return (action, context, connection, settings);
        }

        /// <summary>
        /// The Guid in N format is 32 hex digits without hyphens, so the name starts with a letter
        /// and needs no quoting.
        /// </summary>
        private static string Table() => "T" + Guid.NewGuid().ToString("N");

        [Fact]
        public void BulkImport_CopiesTheListedFilesIntoTheTargetFolder_AndUpdatesTheirRows()
        {
            var table = Table();
            var source = Directory.CreateDirectory(Path.Combine(_source.Folder, table)).FullName;
            // The target folder sits inside the source folder, which is named after the table
            // under the fixture's folder.
            var target = Directory.CreateDirectory(Path.Combine(source, "target")).FullName;
            _source.Execute($"create table {table} (Id integer primary key, FilePath text, Imported integer default 0)");
            foreach (var name in new[] { "a.pdf", "b.pdf", "c.pdf", "skipped.pdf" })
            {
                File.WriteAllText(Path.Combine(source, name), name);
                // skipped.pdf is inserted already marked Imported = 1, so the search query below
                // leaves it out; the other three start at 0.
                _source.Execute($"insert into {table} (FilePath, Imported) values ('{Path.Combine(source, name)}', {(name == "skipped.pdf" ? 1 : 0)})");
            }
            var host = Host<IJobImportDocuments>();
            host.Settings["SearchQuery"].Value = $"select Id, FilePath from {table} where Imported = 0";
            // Braces name a column of the found row. In the interpolated update statement below,
            // {{Id}} and {{FilePath}} come out as {Id} and {FilePath}.
            host.Settings["RecordFilePath"].Value = "{FilePath}";
            host.Settings["RecordUpdateStatement"].Value = $"update {table} set Imported = 1 where Id = {{Id}} and FilePath = '{{FilePath}}'";

            var result = ((BulkImportDocuments)host.Action).ImportDocumentsAsync(host.Context, host.Connection, host.Settings, null, null, target).Result;

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            // Only a, b and c are copied; the names are sorted because GetFiles gives no set
            // order.
            Assert.Equal(new[] { "a.pdf", "b.pdf", "c.pdf" }, Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("b.pdf", File.ReadAllText(Path.Combine(target, "b.pdf")));
            // 4 is the three imported rows that the update statement marked, plus skipped.pdf's
            // row, which started at 1.
            Assert.Equal(4, _source.Query($"select * from {table} where Imported = 1").Rows.Count);
        }

        [Fact]
        public void BulkImport_WithABlankSearchQuery_FailsBeforeConnecting()
        {
            var host = Host<IRoutingImportDocuments>();
            // The DSN does not exist, so getting the query error rather than a connection error
            // shows that the query is checked first.
            host.Connection["DataSourceName"].Value = "NoSuchDsn";
            host.Settings["RecordFilePath"].Value = "{FilePath}";

            var result = ((BulkImportDocuments)host.Action).ImportDocumentsAsync(host.Context, host.Connection, host.Settings, null, null, _source.Folder).Result;

            Assert.Equal(ActionProviderResult.Error, result.Result);
            Assert.Equal("A valid SQL search query is required to find files for import.", result.ErrorMessage);
            // The same message is also given to the user, exactly once.
            Assert.Equal(new[] { result.ErrorMessage }, host.Context.UserErrorMessages);
        }

        [Fact]
        public void DataSourceLookup_Select_ReturnsTheRows()
        {
            var table = Table();
            _source.Execute($"create table {table} (Code text, Name text)");
            _source.Execute($"insert into {table} values ('A1', 'Acme'), ('B2', 'Bolt')");
            var host = Host<IDataSourceLookup>();

            // The lookup value is blank here; the query's one row holds Bolt, the Name of code B2.
            var result = host.Action.ExecuteLookupAsync(host.Context, host.Connection, host.Settings, "", $"select Name from {table} where Code = 'B2'", null, CancellationToken.None).Result;

            Assert.True(result.Succeeded, result.ErrorMessage);
            Assert.Equal("Bolt", result.Value.Rows.Cast<System.Data.DataRow>().Single()["Name"]);
        }

        [Fact]
        public void DataSourceLookup_TableColumns_AreReadThroughTheQuotedTableName()
        {
            var table = Table();
            // Both the table name and a column name hold a space, so the table is only found if
            // the action quotes the name it is given.
            _source.Execute($"create table \"{table} x\" (Code text, \"Supplier Name\" text)");
            var host = Host<IDataSourceLookup>();

            var result = host.Action.GetTableColumnsAsync(host.Context, host.Connection, host.Settings, table + " x", CancellationToken.None).Result;

            Assert.True(result.Succeeded, result.ErrorMessage);
            // Columns come back in the order they were created.
            Assert.Equal(new[] { "Code", "Supplier Name" }, result.Value.Select(c => c.ColumnName));
        }

        [Fact]
        public void DataSourceLookup_Insert_RunsAsAStatement_AndGivesBackTheCurrentValue()
        {
            var table = Table();
            _source.Execute($"create table {table} (Code text)");
            var host = Host<IDataSourceLookup>();

            // The upper-case INSERT is run as a statement. Its result is a row whose OriginalValue
            // column gives back the lookup value A1.
            var result = host.Action.ExecuteLookupAsync(host.Context, host.Connection, host.Settings, "A1", $"INSERT INTO {table} values ('A1')", null, CancellationToken.None).Result;
            // A failing statement gives an error that starts with the fixed text and ends with the
            // statement itself.
            var failed = host.Action.ExecuteLookupAsync(host.Context, host.Connection, host.Settings, "A1", "insert into NoSuchTable values (1)", null, CancellationToken.None).Result;

            Assert.Equal("A1", result.Value.Rows[0]["OriginalValue"]);
            Assert.Equal("A1", _source.Query($"select Code from {table}").Rows[0]["Code"]);
            Assert.StartsWith("Unable to run database modification - ", failed.ErrorMessage);
            Assert.EndsWith(" - insert into NoSuchTable values (1)", failed.ErrorMessage);
        }

        [Fact]
        public void SearchQueryBuilder_QuotesNamesForTheDriver_ButNotDateKeywordsOrQualifiedTables()
        {
            var host = Host<IDataSourceLookup>();

            var builder = host.Action.CreateSearchQueryBuilderAsync(host.Context, host.Connection, host.Settings, CancellationToken.None).Result.Value;

            // Names with spaces get double quotes. A quoted table name keeps its quotes and loses
            // the spaces around it. A schema-qualified name and the CURRENT_DATE keyword stay as
            // written.
            Assert.Equal("\"Supplier Name\"", builder.QuoteColumnName("Supplier Name"));
            Assert.Equal("\"Invoices\"", builder.QuoteTableName(" \"Invoices\" "));
            Assert.Equal("main.Invoices", builder.QuoteTableName("main.Invoices"));
            Assert.Equal("CURRENT_DATE", builder.QuoteColumnName("CURRENT_DATE"));
            // The builder does not limit rows with SELECT TOP for this driver.
            Assert.Equal(RowLimitingKeywords.WithoutSelectTop, builder.RowLimitingKeyword);
        }

        [Fact]
        public void SearchQueryBuilder_Disposed_ClosesTheConnectionItWasMadeWith()
        {
            var host = Host<IDataSourceLookup>();
            var builder = host.Action.CreateSearchQueryBuilderAsync(host.Context, host.Connection, host.Settings, CancellationToken.None).Result.Value;
            // The builder keeps its connection in the private field _connection, which is read
            // here by reflection; GetField returns null if that field is renamed.
            var connection = (OdbcConnection)typeof(DataSourceSearchQueryBuilder).GetField("_connection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(builder);

            builder.Dispose();

            // Disposing the builder leaves the connection it was made with closed.
            Assert.Equal(ConnectionState.Closed, connection.State);
        }
    }
}
