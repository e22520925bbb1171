/*
 * Runs the ECM assembly's DAS and CMIS client connectors through the ConnectorHost. Connect copies
 * the built libraries into the host's integrations folder, refreshes the catalogue, builds the
 * connector through ConnectorFactory and fills in its connection settings. ConnectCmis adds a
 * document schema file and sign-in values for the local CMIS server, and Upload drives the
 * UploadDocument action provider. Every connector and operation context a test makes is kept in a
 * list, so Dispose can release them before it deletes the folders and stops the server.
 * HostCallContext gathers the user error messages the host passes back, so tests can assert on
 * them.
 */
namespace PriraTor.Tests.VelviNixEcm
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
    /// The VelviNix ECM connectors (VelviNix.ECM.dll) as the runtime runs them, in the ConnectorHost: the DAS connector
    /// (whose LUILib COM client Mono cannot create) and the CMIS connector against the CMIS stand-in. No licence is
    /// installed, so the tests begin behind the licence check, with the connector the factory makes for the manager.
    /// </summary>
    public sealed class VelviNixEcmHostTests : IDisposable
    {
        /// <summary>
        /// Names the project folder, the DLL file and the subfolder of the integrations folder that
        /// the libraries are copied into.
        /// </summary>
        private const string ASSEMBLY = "VelviNix.ECM";

        private readonly VelviNixCmisStandIn _standIn = new VelviNixCmisStandIn();
        /// <summary>
        /// Per-instance host folders; they are disposed in this class's Dispose, after the
        /// connectors are unloaded.
        /// </summary>
        private readonly HostFolders _folders = new HostFolders("Connectors", $"projects/{ASSEMBLY}/bin/Debug/net48/{ASSEMBLY}.dll", ASSEMBLY);
        /// <summary>
        /// One context is shared by every call in a test, so UserErrorMessages collects the
        /// messages from all of them.
        /// </summary>
        private readonly HostCallContext _context = new HostCallContext();
        /// <summary>
        /// Collected so Dispose can unload each connector and dispose each operation context that a
        /// test created.
        /// </summary>
        private readonly List<IConnectorAdapter> _connectors = new List<IConnectorAdapter>();
        private readonly List<IOperationContext> _operations = new List<IOperationContext>();

        /// <summary>
        /// The client connector of that id run in the ConnectorHost (the assembly's own libraries copied beside it), and its
        /// connection settings with these values.
        /// </summary>
        private IOperationContext Connect(string connector_id, out SettingCollection connection, params (string Id, string Value)[] values)
        {
            // Copying happens only on the first Connect of a test. A second Connect, as in the
            // wrong-password test, reuses the files already in place.
            if (_connectors.Count == 0)
            {
                var built = Path.Combine(VelviNixCmisStandIn.Checkout(), "projects", ASSEMBLY, "bin", "Debug", "net48");
                // Only the assembly's own libraries are copied; DLLs whose names start with the
                // SDK or Microsoft.Extensions prefixes stay behind. Overwrite is on, so copying
                // over an existing file does not fail.
                foreach (var file in Directory.GetFiles(built, "*.dll").Where(f => !Path.GetFileName(f).StartsWith("PriraTor.Connectors.Sdk.") && !Path.GetFileName(f).StartsWith("Microsoft.Extensions.")))
                    File.Copy(file, Path.Combine(_folders.IntegrationsFolder, ASSEMBLY, Path.GetFileName(file)), true);
            }

            var logger = new ListLogger();
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, logger);
            // The catalogue is rebuilt from the integrations folder on every call; Single then
            // throws unless exactly one connector assembly is listed.
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            // Single picks the client connector with the requested id and throws if the assembly
            // has none or several.
            var connector = new ConnectorFactory(services, services, null, null, logger).Create(assembly_info, assembly_info.ClientConnectors.Single(c => c.Id == connector_id));
            _connectors.Add(connector);
            var operation = connector.GetOperationContext();
            _operations.Add(operation);
            connection = new SettingCollection();
            // The operation first fills the empty collection with its setting definitions; only
            // after that can the values below be assigned by id.
            operation.ConnectionSettings(_context, connection);
            foreach (var (id, value) in values)
                connection[id].Value = value;
            return operation;
        }

        /// <summary>The CMIS connector signed in as scanner (Default authentication) with a document schema of a title, a mandatory reference and a date.</summary>
        private IOperationContext ConnectCmis(out SettingCollection connection, string password = "scan")
        {
            // Written on every call to the same path, so a second ConnectCmis in a test overwrites
            // the file with identical content.
            var schema = Path.Combine(_folders.Root, "schema.xml");
            File.WriteAllText(schema, "<EcmSettings><Fields>"
                + "<FieldProperties><FieldName>cmis:name</FieldName><DefaultCaption>Title</DefaultCaption><FieldType>10</FieldType></FieldProperties>"
                + "<FieldProperties><FieldName>t1:reference</FieldName><DefaultCaption>Reference</DefaultCaption><Mandatory>true</Mandatory><FieldType>10</FieldType></FieldProperties>"
                + "<FieldProperties><FieldName>t1:documentDate</FieldName><DefaultCaption>Date</DefaultCaption><FieldType>8</FieldType></FieldProperties>"
                + "</Fields></EcmSettings>");
            // Each pair is assigned by setting id, so these ids must match the ones the CMIS
            // connector defines.
            return Connect("VelviNix.Ecm.Cmis", out connection, ("Server", _standIn.Url), ("Repository", "ecm"), ("Username", "scanner"), ("Password", password), ("DocumentSchemaFile", schema));
        }

        private ActionResult Upload(IOperationContext operation, SettingCollection connection, string document, out IDocumentReferenceCollection references, params (string Name, string Value)[] fields)
        {
            // Each (Name, Value) pair becomes a TargetField in one root field set with no nested
            // sets. The names are schema captions such as Title and Reference, plus names such as
            // Indexes and Note Title that the connector reads.
            var field_set = new FieldSet { Name = "Root", FieldSets = new List<FieldSet>(), Fields = fields.Select(f => new TargetField { Name = f.Name, Value = f.Value }).ToList() };
            // Starts empty; the upload fills it with the new ids, which a test then reads by name.
            references = DocumentReferenceMapper.Map(new DocumentReference[0]);
            // Result blocks until the asynchronous upload completes, so the stored objects can be
            // inspected right after the call.
            return operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument")
                .UploadDocumentAsync(_context, connection, new SettingCollection(), FieldSetMapper.Map(field_set, null), document, null, references, null, CancellationToken.None).Result;
        }

        [Fact]
        public void DasTestConnection_WithoutAServer_FailsBeforeAnyClientIsMade_AndItsAddNoteIsOfferedAsTheCmisOneIs()
        {
            var operation = Connect("VelviNix.Ecm.Das", out var connection);

            // With no Server value, TestConnection returns false and a plain message; the next
            // assertion shows the connector still offers its AddNote action.
            Assert.Equal((false, "No server was specified"), operation.TestConnection(_context, connection, CancellationToken.None).Result);
            Assert.Equal("Add Note", operation.ActionDescriptors.Single(d => d.Id == "AddNote").Name);
        }

        [Fact]
        public void DasTestConnection_WithAServer_CreatesTheLuiLibClient_WhichIsNotInstalledHere()
        {
            var operation = Connect("VelviNix.Ecm.Das", out var connection, ("Server", "http://das.example/"), ("Username", "scanner"), ("Password", "scan"));

            // With a Server value the connector tries to create its COM client; the message begins
            // with that exception's type name and text.
            var (success, message) = operation.TestConnection(_context, connection, CancellationToken.None).Result;

            Assert.False(success);
            Assert.StartsWith("PriraTor.Connectors.VelviNix.Ecm.Library.DAS.Exceptions.ClientNotInstalledException: The VelviNix ECM DAS client is not installed", message);
        }

        [Fact]
        public void CmisTestConnection_SignsInAndReadsTheClasses_AndAWrongPasswordFails()
        {
            var operation = ConnectCmis(out var connection);
            // A second connector in the same test gets the wrong password; the server rejects its
            // sign-in, and the failure message carries the 401 status.
            var wrong = ConnectCmis(out var wrong_connection, "wrong");

            Assert.Equal((true, null), operation.TestConnection(_context, connection, CancellationToken.None).Result);
            var (success, message) = wrong.TestConnection(_context, wrong_connection, CancellationToken.None).Result;
            Assert.False(success);
            Assert.Contains("401", message);
        }

        [Fact]
        public void CmisUploadDocument_StoresThePdfWithItsValuesIndexesAndNote_AndReturnsItsIds()
        {
            var operation = ConnectCmis(out var connection);
            var pdf = Path.Combine(_folders.Root, "invoice.pdf");
            // 700 * 1024 = 716800 bytes, each the low byte of its index (0 to 255, repeating).
            // Comparing this with the stored content checks that every byte survives the upload.
            File.WriteAllBytes(pdf, Enumerable.Range(0, 700 * 1024).Select(i => (byte)i).ToArray());

            // <<DocumentId>> in Title is replaced by the new document's id, 1, giving "Invoice 42
            // (1)". Indexes holds two entries separated by "||", each a caption, then " -obj$ID ",
            // then the entry's path.
            var result = Upload(operation, connection, pdf, out var references, ("Title", "Invoice 42 (<<DocumentId>>)"), ("Reference", "INV-42"), ("Date", "2024-03-01"),
                ("Indexes", "Head Office -obj$ID locations/5-19||Project P-100 -obj$ID projects/12-3"), ("Note Title", "Checked"), ("Note Text", "by scanner"));

            Assert.Equal(ActionResult.Success, result);
            var document = _standIn.Objects("t1DocumentType").Single();
            var id = (string)document["id"];
            var properties = document["properties"];
            // The date value "2024-03-01" is stored as "2024-03-01T00:00:00Z", and
            // cmis:contentStreamFileName takes the uploaded file's name.
            Assert.Equal(("Invoice 42 (1)", "INV-42", "2024-03-01T00:00:00Z", "true", "invoice.pdf"),
                ((string)properties["cmis:name"], (string)properties["t1:reference"], (string)properties["t1:documentDate"], (string)properties["cmis:registered"], (string)properties["cmis:contentStreamFileName"]));
            Assert.Equal(File.ReadAllBytes(pdf), _standIn.Content(id));
            var relationships = _standIn.Objects("t1DocumentCopyRelationshipType").Concat(_standIn.Objects("t1IndexEntryRelationshipType"))
                .Select(r => ((string)r["properties"]["cmis:sourceId"], (string)r["properties"]["cmis:targetId"]));
            // In the order the two relationship types are concatenated, the first index entry is
            // linked from document-1 and the second from folder-1.
            Assert.Equal(new[] { ("document-1", "indexentry-5-19"), ("folder-1", "indexentry-12-3") }, relationships);
            Assert.Equal(("Checked", "by scanner", id), ((string)_standIn.Objects("t1documentnotetype").Single()["properties"]["cmis:name"], (string)_standIn.Objects("t1documentnotetype").Single()["properties"]["cmis:description"], (string)_standIn.Objects("t1documentnotetype").Single()["properties"]["cmis:documentId"]));
            // All three returned references hold the new document's id, "1".
            Assert.Equal(("1", "1", "1"), (references["DOCID"].InternalValue, references["DocumentId"].InternalValue, references["DocumentSetId"].InternalValue));
        }

        [Fact]
        public void CmisUploadDocument_WithoutAMandatoryValue_FailsAndStoresNothing()
        {
            var operation = ConnectCmis(out var connection);
            var pdf = Path.Combine(_folders.Root, "invoice.pdf");
            File.WriteAllText(pdf, "%PDF-1.4");

            // Reference is marked mandatory in the schema but is left out here, so the upload must
            // fail before anything is stored.
            var result = Upload(operation, connection, pdf, out _, ("Title", "Invoice 43"));

            Assert.Equal(ActionResult.Failed, result);
            // The message names the field by its caption, Reference, not by its property name.
            Assert.Equal("Mandatory fields have no value: Reference", _context.UserErrorMessages.Single());
            Assert.Empty(_standIn.Objects("t1DocumentType"));
        }

        public void Dispose()
        {
            // Operation contexts are disposed before their connectors are unloaded; the folders
            // and the server go last.
            _operations.ForEach(o => o.Dispose());
            _connectors.ForEach(c => c.Unload());
            _folders.Dispose();
            _standIn.Dispose();
        }

        /// <summary>The caller's context: the user error messages the host sends back join its own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            /// <summary>
            /// The base context logs to NullLogger; tests read the user error messages from
            /// UserErrorMessages instead.
            /// </summary>
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            /// <summary>
            /// Logs each message the host sends back as a user error message, so it joins this
            /// context's own messages in UserErrorMessages.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
