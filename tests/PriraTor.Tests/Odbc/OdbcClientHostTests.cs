/*
 * Tests run the ODBC client connector through the connector factory on a DSN from the shared
 * OdbcDataSource fixture. They check the connection test, an upload into a table and the upload
 * fields a table offers. The constructor creates the connector and operation context once per test
 * and points the connection at the fixture's DSN. Each upload test creates its own GUID-named
 * table, fills in the action settings and calls the action synchronously through .Result. The rows
 * are then read back through the fixture. Dispose releases the operation and unloads the
 * connector, and the DSN stays with the collection fixture.
 */
namespace PriraTor.Tests.Odbc
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The ODBC connector's connection test and upload as the desktop runs them: in the ConnectorHost (ODBC.dll is a .NET
    /// Framework assembly, on Mono's System.Data.Odbc over unixODBC), through the runtime's connector, on the DSN made
    /// here. No licence is installed, so the tests begin behind the manager's licence check.
    /// </summary>
    [Collection(OdbcDataSourceCollection.Name)]
    public sealed class OdbcClientHostTests : IDisposable
    {
        /// <summary>
        /// Latin1 gives one byte per character, so the hex of this array can be compared with the
        /// stored blob.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly OdbcDataSource _source;
        /// <summary>
        /// Kept so a test can check what the connector logged.
        /// </summary>
        private readonly ListLogger _log = new ListLogger();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance);

        public OdbcClientHostTests(OdbcDataSource source)
        {
            _source = source;
            var services = new TestServices(IntegrationFolders.NoModules());
            // No document combiner is passed to the factory, unlike the Objective client tests.
            _connector = new ConnectorFactory(services, services, null, null, _log).Create(source.Assembly, source.Assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            _operation.ConnectionSettings(_context, _connection);
            // The DSN is the only connection value these tests set.
            _connection["DataSourceName"].Value = OdbcDataSource.Dsn;
        }

        [Fact]
        public void TestConnection_OpensTheDsn()
        {
            // Blocking on .Result keeps the test synchronous. The call returns a success flag and
            // a message.
            var (success, message) = _operation.TestConnection(_context, _connection, CancellationToken.None).Result;

            Assert.True(success, message);
        }

        [Fact]
        public void TestConnection_OfADsnThatDoesNotExist_GivesTheDriverManagersError()
        {
            // This name replaces the fixture's DSN so that opening it fails.
            _connection["DataSourceName"].Value = "NoSuchDsn";

            var (success, message) = _operation.TestConnection(_context, _connection, CancellationToken.None).Result;

            Assert.False(success);
            // The driver manager's text comes back in the message, and the same message must also
            // be in the log after the prefix shown.
            Assert.Contains("Data source name not found", message);
            Assert.Contains(_log.Messages, m => m.Contains("Opening ODBC connection failed. Error = " + message));
        }

        [Fact]
        public void Upload_PutsTheFieldsInTheirColumns_AndTheFileInItsColumn()
        {
            // A GUID suffix keeps each test's table apart within the shared DSN.
            var table = "Uploads" + Guid.NewGuid().ToString("N");
            // The column with a space is quoted, and it is matched by the field name "Invoice
            // Number" below.
            _source.Execute($"create table {table} (Supplier text, \"Invoice Number\" text, Document blob)");
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument");
            var settings = new SettingCollection();
            upload.SettingDefinitions(_context, settings);
            // The table and the document column must be named before the upload.
            settings["TableName"].Value = table;
            settings["DocumentColumn"].Value = "Document";
            // The PDF is written into the fixture's folder under the table's name, which keeps the
            // file distinct for each test.
            var pdf = Path.Combine(_source.Folder, table + ".pdf");
            File.WriteAllBytes(pdf, Pdf);
            static TargetField Field(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "String" };
            // The field names match the column names.
            var fields = FieldSetMapper.Map(new FieldSet { Name = "Root", Fields = new List<TargetField> { Field("Supplier", "Acme Pty Ltd"), Field("Invoice Number", "INV-7") } }, null);

            var result = upload.UploadDocumentAsync(_context, _connection, settings, fields, pdf, null, DocumentReferenceMapper.Map(Array.Empty<DocumentReference>()), null, CancellationToken.None).Result;

            Assert.Equal(ActionResult.Success, result);
            // hex(): the SQLite driver reports a blob column as text.
            var row = _source.Query($"select Supplier, \"Invoice Number\", hex(Document) as Document from {table}").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("Acme Pty Ltd", row["Supplier"]);
            Assert.Equal("INV-7", row["Invoice Number"]);
            // Convert.ToHexString gives uppercase hex, to compare with the query's hex() output.
            Assert.Equal(Convert.ToHexString(Pdf), row["Document"]);
        }

        [Fact]
        public void Upload_OffersTheTableColumns_ButTheDocumentColumn_AsFields()
        {
            var table = "Uploads" + Guid.NewGuid().ToString("N");
            // This table has two plain columns and a blob column that is named as the document
            // column.
            _source.Execute($"create table {table} (Supplier text, Amount integer, Document blob)");
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument");
            var settings = new SettingCollection();
            upload.SettingDefinitions(_context, settings);
            settings["TableName"].Value = table;
            settings["DocumentColumn"].Value = "Document";
            // The action fills this object through the mapped wrapper, and the fields are read
            // from it afterwards.
            var custom_fields = new CustomFields();

            var result = upload.GetCustomUploadFieldsAsync(_context, _connection, settings, FieldSetMapper.Map(new FieldSet { Name = "Root" }, null), CustomFieldsMapper.Map(custom_fields), CancellationToken.None).Result;

            Assert.Equal(ActionResult.Success, result);
            // The table's columns come back in table order, minus the document column.
            Assert.Equal(new[] { "Supplier", "Amount" }, custom_fields.Fields.Select(f => f.Name));
        }

        public void Dispose()
        {
            // The operation is released before its connector is unloaded.
            _operation.Dispose();
            _connector.Unload();
        }
    }
}
