/*
 * Loads the connector's client half through the catalogue and ConnectorFactory, then drives its
 * operation context against a WorkSiteStandIn server folder that both this process and the host
 * read and write. The constructor copies the built DLLs, refreshes the catalogue, creates the
 * adapter and opens one operation context that every call in a test shares. Connection and Upload
 * build the setting collections each call needs, and they define the settings before assigning any
 * values. HostCallContext collects the user error messages the host returns so tests can compare
 * them in order. Dispose releases the operation, unloads the connector, and then deletes the
 * folders.
 */
namespace PriraTor.Tests.WorkSite
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Hosts;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The WorkSite connector's client half (projects/WorkSite, WorkSite.dll, a .NET Framework assembly) as the runtime runs
    /// it, in the ConnectorHost, against the IManage stand-in. No licence is installed, so the tests begin behind the
    /// licence check, with the connector the factory makes for the manager.
    /// </summary>
    public sealed class WorkSiteClientHostTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own server folder,
        /// which Dispose deletes.
        /// </summary>
        private readonly WorkSiteStandIn _worksite = new WorkSiteStandIn();
        /// <summary>
        /// Its IntegrationsFolder and CataloguePath are where the constructor puts the connector's
        /// files and its catalogue.
        /// </summary>
        private readonly HostFolders _folders = new HostFolders("Connectors", "projects/WorkSite/bin/Debug/net48/WorkSite.dll", "WorkSite");
        private readonly HostCallContext _context = new HostCallContext();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;

        public WorkSiteClientHostTests()
        {
            // The connector's build output. Every DLL except those starting with
            // PriraTor.Connectors.Sdk. or Microsoft.Extensions. is copied into the WorkSite
            // subfolder, and an existing file there is overwritten.
            var built = Path.Combine(WorkSiteStandIn.Checkout, "projects", "WorkSite", "bin", "Debug", "net48");
            foreach (var file in Directory.GetFiles(built, "*.dll").Where(f => !Path.GetFileName(f).StartsWith("PriraTor.Connectors.Sdk.") && !Path.GetFileName(f).StartsWith("Microsoft.Extensions.")))
                File.Copy(file, Path.Combine(_folders.IntegrationsFolder, "WorkSite", Path.GetFileName(file)), true);
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, logger);
            // Scans the integrations folder. Single then demands exactly one connector assembly,
            // so a missing or extra build makes the constructor throw.
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            // The assembly must list exactly one client connector, or Single throws before any
            // test runs.
            _connector = new ConnectorFactory(services, services, null, null, logger).Create(assembly_info, assembly_info.ClientConnectors.Single());
            // This one context serves every call in the test and is disposed before the connector
            // is unloaded.
            _operation = _connector.GetOperationContext();
        }

        /// <summary>The connection to the stand-in's database WORK as scanner, with that password.</summary>
        private SettingCollection Connection(string password = "scan")
        {
            var connection = new SettingCollection();
            // ConnectionSettings defines the connector's settings in the empty collection. The
            // indexers below rely on Server, Username, Password and Database being among those
            // ids.
            _operation.ConnectionSettings(_context, connection);
            connection["Server"].Value = _worksite.Server;
            connection["Username"].Value = "scanner";
            connection["Password"].Value = password;
            connection["Database"].Value = "WORK";
            return connection;
        }

        /// <summary>The upload action, its settings defined and given these values.</summary>
        private IAsyncUploadDocument Upload(out SettingCollection settings, params (string Id, string Value)[] values)
        {
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument");
            settings = new SettingCollection();
            // Definitions go in before values, so each id in values must be one the action
            // defines.
            upload.SettingDefinitions(_context, settings);
            foreach (var (id, value) in values)
                settings[id].Value = value;
            return upload;
        }

        /// <summary>
        /// Wraps the pairs as String fields of a Root set with no subsets and maps it with no
        /// definition; Fields() with no pairs gives an empty Root.
        /// </summary>
        private static PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet Fields(params (string Name, string Value)[] fields) =>
            FieldSetMapper.Map(new FieldSet { Name = "Root", FieldSets = new List<FieldSet>(), Fields = fields.Select(f => new TargetField { Name = f.Name, Value = f.Value, SelectedType = "String" }).ToList() }, null);

        [Fact]
        public void TestConnection_SignsIn_AndAWrongPasswordIsRefusedWithTheServersMessage()
        {
            // TestConnection yields a (bool, string) pair, and .Result blocks on it so the test
            // stays synchronous.
            var success = _operation.TestConnection(_context, Connection(), CancellationToken.None).Result;
            var refused = _operation.TestConnection(_context, Connection("wrong"), CancellationToken.None).Result;

            Assert.Equal((true, ""), success);
            Assert.Equal((false, "Login failed for user 'scanner': the user name or password is incorrect"), refused);
        }

        [Fact]
        public void Upload_WithAWrongPassword_FailsWithTheServersRefusal_AfterConnectFailed()
        {
            // Starts empty; a successful upload writes the DOCID reference into it.
            var references = DocumentReferenceMapper.Map(new DocumentReference[0]);

            var result = Upload(out var settings).UploadDocumentAsync(_context, Connection("wrong"), settings, Fields(("Class", "INV")), _worksite.Scan("scan.pdf"), null, references, null, CancellationToken.None).Result;

            const string refusal = "Login failed for user 'scanner': the user name or password is incorrect";
            Assert.Equal(ActionResult.Error, result);
            // The upload reports two messages in this order: the refusal prefixed with "Connect
            // failed - ", then the refusal on its own.
            Assert.Equal(new[] { "Connect failed - " + refusal, refusal }, _context.UserErrorMessages);
        }

        [Fact]
        public void Upload_InRoutingMode_ChecksInTheDocumentInTheWorkspacesFolder_AndReturnsItsNumber()
        {
            // Routing mode is set on the shared context before the action is fetched and run.
            _context.RoutingMode = true;
            var upload = Upload(out var settings);
            var references = DocumentReferenceMapper.Map(new DocumentReference[0]);

            var result = upload.UploadDocumentAsync(_context, Connection(), settings, Fields(("Description", "Invoice 42"), ("Class", "INV"), ("Author", "jsmith"), ("Custom1", "1001"), ("Folder", "2")),
                _worksite.Scan("scan.pdf"), null, references, null, CancellationToken.None).Result;

            Assert.Equal(ActionResult.Success, result);
            // DOCID carries the new document's number, 1 here, which is also the number read back
            // from server.xml below.
            Assert.Equal("1", references["DOCID"].InternalValue);
            var document = _worksite.Document("WORK", 1);
            // Each value is read back from the saved XML by profile attribute number, and the
            // folder from the document's folders attribute. The tuple positions line up with the
            // fields passed above.
            Assert.Equal(("Invoice 42", "INV", "jsmith", "1001", "2"),
                (WorkSiteStandIn.Profile(document, 4), WorkSiteStandIn.Profile(document, 8), WorkSiteStandIn.Profile(document, 5), WorkSiteStandIn.Profile(document, 25), (string)document.Attribute("folders")));
            // Content path is WORK/1_1, document 1 version 1, and its bytes must equal the PDF
            // that Scan wrote.
            Assert.Equal(WorkSiteStandIn.Pdf, _worksite.Content("WORK", 1, 1));
        }

        [Fact]
        public void BrowsingPopulateClientUsingMatter_WithANonNumericMatterAttribute_FailsBeforeAnyForm()
        {
            // MatterAttribute is given text that is not a number.
            var upload = Upload(out var settings, ("MatterAttribute", "matter"));
            string value = "";

            // The ref value is left as it was passed. The test checks only the Error result and
            // the single message that quotes the bad setting value.
            var result = upload.BrowseStaticFieldValue(_context, Connection(), settings, Fields(), "Populate Client Using Matter", ref value);

            Assert.Equal(ActionResult.Error, result);
            Assert.Equal("Invalid Matter Attribute ID: matter", _context.UserErrorMessages.Single());
        }

        public void Dispose()
        {
            // The context is released before the connector is unloaded, and the folders are
            // deleted last.
            _operation.Dispose();
            _connector.Unload();
            _folders.Dispose();
            _worksite.Dispose();
        }

        /// <summary>The caller's context: the user error messages the host sends back join the caller's own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            /// <summary>
            /// Logs to NullLogger; only the user error message list is ever inspected.
            /// </summary>
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            public void AppendAll(IReadOnlyList<string> messages)
            {
                // Each message from the host is logged as this context's own, so UserErrorMessages
                // lists them after any already logged.
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
