/*
 * Tests that run the Aconex connector the way a host does, against a local Aconex server process
 * started per test. Host builds a connector, registers its actions, loads it, defines its
 * connection settings and points them at the server with a username and password. Action picks one
 * registered action by name, creates it, defines its own settings and fills them. Each test calls
 * one action and blocks on the task's Result. It then checks the outcome against the values
 * returned or against the server's register file.
 */
namespace PriraTor.Tests.Framework.Aconex
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Xml.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Aconex.Service;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Search;
    using PriraTor.Connectors.Sdk.Service.Authorisation;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// The Aconex service connector (036) as the integration services (031) run it: created, its actions registered, loaded,
    /// its connection settings defined and filled, each action made through the registrar and called, against the Aconex stand-in.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class AconexServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own server on a fresh
        /// copy of the sample register, and an upload in one test never reaches another test's
        /// searches.
        /// </summary>
        private readonly AconexStandIn _aconex = new AconexStandIn();
        private readonly ServiceContext _context = new ServiceContext();

        /// <summary>
        /// Restores the process's certificate validation callback and kills the server, once after
        /// each test.
        /// </summary>
        public void Dispose() => _aconex.Dispose();

        /// <summary>The host's steps before an action runs: the connector, its registered actions and filled connection settings.</summary>
        private (Connector Connector, ActionDescriptorRegistrar Actions, ServiceSettings Connection) Host(string password = "scan")
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var connection = new ServiceSettings();
            // The ids set on the next lines must be among those the connector defines here;
            // settings are looked up by id.
            connector.SettingDefinitions(_context, connection);
            connection["ServiceBaseUrl"].Value = _aconex.Url;
            connection["Username"].Value = "scanner";
            // The test with the right password passes the default here, with the username above,
            // and gets OK; "wrong" gets NotAuthenticated.
            connection["Password"].Value = password;
            return (connector, actions, connection);
        }

        /// <summary>The registered action of that name, with its settings defined and given these id, value pairs.</summary>
        private T Action<T>(ActionDescriptorRegistrar actions, string name, out ServiceSettings settings, params string[] values) where T : class, IActionProvider
        {
            // Single throws when no registered action, or more than one, has the name, so a
            // renamed action fails here rather than at the call.
            var action = actions.Items.Single(i => i.Name == name).CreateInstance<T>();
            settings = new ServiceSettings();
            action.SettingDefinitions(_context, settings);
            // Values are read in pairs: ("ProjectId", "1879048400", "FieldName", "StatusId") sets
            // ProjectId, then FieldName. An odd count throws IndexOutOfRangeException at values[i
            // + 1].
            for (int i = 0; i < values.Length; i += 2)
                settings[values[i]].Value = values[i + 1];
            return action;
        }

        [Fact]
        public void UploadDocument_RegistersThePdf_AndKeepsTheReturnedIdAsDocId()
        {
            var host = Host();
            var upload = Action<IUpload>(host.Actions, "Upload Document", out var settings);
            var pdf = System.IO.Path.Combine(_aconex.Folder, "inspection.pdf");
            // A minimal file with a PDF header and end marker, written into the server's folder;
            // the upload reads it from this path.
            System.IO.File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            var fields = new ServiceFields(new[] { new TargetField("Project ID", "1879048400"), new TargetField("Document Number", "HBU-RPT-0201"),
                new TargetField("Document Type", "Report"), new TargetField("Revision", "A") }, new TargetField[0]);
            var references = new References();

            var result = upload.UploadDocumentAsync(_context, host.Connection, new ClientAuthorisation(), settings, fields, pdf, null, references, CancellationToken.None).Result;

            Assert.Equal(StatusCodes.Success, result.Status);
            // Reloads store.xml after the upload, so this is what the server saved, found by its
            // DocumentNumber element.
            var stored = _aconex.Store.Elements("Document").Single(d => (string)d.Element("DocumentNumber") == "HBU-RPT-0201");
            // The DocumentId the server gave must be what the connector kept as the DOCID
            // reference, and the stored Filename must be the uploaded file's name.
            Assert.Equal(((string)stored.Attribute("DocumentId"), "inspection.pdf"), (references["DOCID"].InternalValue, (string)stored.Element("Filename")));
        }

        [Fact]
        public void LookupsAndSearch_ListProjectsAndSelectValues_AndFindADocumentByNumber()
        {
            var host = Host();
            // Lookup Projects needs no action settings, so none is defined but left empty.
            var projects = Action<ILookup>(host.Actions, "Lookup Projects", out var none).LookupValuesAsync(_context, host.Connection, null, none, CancellationToken.None).Result;
            var select = Action<ILookup>(host.Actions, "Lookup Field Select List", out var field, "ProjectId", "1879048400", "FieldName", "StatusId")
                .LookupValuesAsync(_context, host.Connection, null, field, CancellationToken.None).Result;
            var query = new SearchQuery("Documents", LogicalOperators.And, new[] { new SearchFilter("docno", default(FilterOperators), "HBU-DWG-0001") });
            var found = Action<ISearch>(host.Actions, "Search for Documents", out var search, "ProjectId", "1879048400")
                .SearchNodesAsync(_context, host.Connection, null, search, query, null, CancellationToken.None).Result;

            // Assert.Equal compares the sequences in order, so the lookup must list CRT before
            // HBU.
            Assert.Equal(new[] { ("CRT", "1879048401"), ("HBU", "1879048400") }, projects.Values.Select(v => (v.Name, v.Value)));
            Assert.Equal(new[] { ("For Information", "10"), ("For Review", "11"), ("Approved", "12") }, select.Values.Select(v => (v.Name, v.Value)));
            var node = found.Nodes.Single();
            Assert.Equal(("271341877549070001", "B", "Approved"), (node.Id, node.Properties["Revision"], node.Properties["DocumentStatus"]));
        }

        [Fact]
        public void Search_WithTheFirstFilterLeftBlank_FiltersByTheOthers()
        {
            var host = Host();
            // The first filter's value is empty. Only ...002 is expected, so a blank filter must
            // be skipped rather than matched against empty document numbers.
            var query = new SearchQuery("Documents", LogicalOperators.And, new[] { new SearchFilter("docno", default(FilterOperators), ""), new SearchFilter("title", default(FilterOperators), "Geotechnical report") });

            var found = Action<ISearch>(host.Actions, "Search for Documents", out var search, "ProjectId", "1879048400")
                .SearchNodesAsync(_context, host.Connection, null, search, query, null, CancellationToken.None).Result;

            Assert.Equal(new[] { "271341877549070002" }, found.Nodes.Select(n => n.Id));
        }

        [Fact]
        public void Search_WithTheOrOperator_FindsDocumentsMatchingAnyFilter()
        {
            var host = Host();
            var query = new SearchQuery("Documents", LogicalOperators.Or, new[] { new SearchFilter("docno", default(FilterOperators), "HBU-DWG-0001"), new SearchFilter("title", default(FilterOperators), "Geotechnical report") });

            var found = Action<ISearch>(host.Actions, "Search for Documents", out var search, "ProjectId", "1879048400")
                .SearchNodesAsync(_context, host.Connection, null, search, query, null, CancellationToken.None).Result;

            // With Or, the docno match (...001) and the title match (...002) both come back, in
            // that order.
            Assert.Equal(new[] { "271341877549070001", "271341877549070002" }, found.Nodes.Select(n => n.Id));
        }

        [Fact]
        public void CheckUserAuth_AcceptsTheRightPassword_AndReportsAWrongOneAsNotAuthenticated()
        {
            var right = Host();
            // A second, separate connector on the same server, differing only in its password.
            var wrong = Host("wrong");

            Assert.Equal(StatusCodes.OK, right.Connector.CheckUserAuth(_context, right.Connection, new ClientAuthorisation()).Status);
            var refused = wrong.Connector.CheckUserAuth(_context, wrong.Connection, new ClientAuthorisation());
            // The refusal must carry exactly one error, with this text.
            Assert.Equal((StatusCodes.NotAuthenticated, "Login credentials are invalid"), (refused.Status, refused.Errors.Single()));
        }
    }
}
