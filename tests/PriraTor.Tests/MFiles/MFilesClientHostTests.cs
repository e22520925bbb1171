/*
 * Loads the document-management connector through ConnectorFactory from the assembly provided by
 * the _mfiles server. It fills the connection settings with that server's address, vault and a
 * valid login, then calls the async upload and KFI browse actions. Results are checked against the
 * objects and file contents the server holds. HostCallContext collects user error messages so a
 * test can read what the connector reported, and Dispose releases the operation context, unloads
 * the connector and then stops the server.
 */
namespace PriraTor.Tests.MFiles
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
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
    /// The M-Files connector's client upload and KFI browse as the desktop runs them: in the ConnectorHost (M-Files.dll is a
    /// .NET Framework assembly), through the runtime's connector, against the stand-in, signed in as scanner. No licence is
    /// installed, so the tests begin behind the manager's licence check.
    /// </summary>
    public sealed class MFilesClientHostTests : IDisposable
    {
        /// <summary>
        /// A minimal PDF as bytes; Latin1 encodes each character as a single byte, so the stored
        /// content can be compared byte for byte.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly MFilesStandIn _mfiles = new MFilesStandIn();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();
        /// <summary>
        /// Passed to every call, so user errors from any action build up here during a test.
        /// </summary>
        private readonly HostCallContext _context = new HostCallContext();

        public MFilesClientHostTests()
        {
            var services = new TestServices(IntegrationFolders.NoModules());
            _connector = new ConnectorFactory(services, services, null, null, new ListLogger()).Create(_mfiles.Assembly, _mfiles.Assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            // The connection keys set below exist only after ConnectionSettings has added the
            // connector's definitions.
            _operation.ConnectionSettings(_context, _connection);
            _connection["ServerUrl"].Value = _mfiles.Url;
            _connection["Vault"].Value = MFilesStandIn.Vault;
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";
        }

        /// <summary>The KFI browse's field values for the object type setting; the result, display and hidden values.</summary>
        private async Task<(ActionResult Result, List<string> Names, List<string> Ids)> FieldValues(string object_type)
        {
            var browse = _operation.GetActionProviderById<IAsyncKfiBrowse>("KfiBrowse");
            var settings = new SettingCollection();
            // The browse's settings are defined first so the ObjectType key exists to be set.
            browse.SettingDefinitions(_context, settings);
            settings["ObjectType"].Value = object_type;
            // Empty lists that the browse fills in place, names and ids in matching order.
            var (names, ids) = (new List<string>(), new List<string>());
            // The runtime's browse offers GetFieldValuesAsync, which no SDK interface declares.
            var result = await (Task<ActionResult>)browse.GetType().GetMethod("GetFieldValuesAsync").Invoke(browse, new object[] { _context, _connection, settings, names, ids, CancellationToken.None });
            return (result, names, ids);
        }

        [Fact]
        public async Task Upload_CreatesTheDocumentOfTheClass_WithItsPropertyFileAndTheUsersSubObjects()
        {
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument");
            var settings = new SettingCollection();
            upload.SettingDefinitions(_context, settings);
            var pdf = Path.Combine(_mfiles.Data, "scan.pdf");
            File.WriteAllBytes(pdf, Pdf);
            static TargetField Field(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "String" };
            // Two rows the user added from the Sub Object template, as the desktop's definition holds them.
            var rows = new[] { "Acme", "Globex" }.Select((name, i) => new FieldSet { Name = $"Sub Object {i + 1}", TemplateName = "Sub Object",
                Fields = new List<TargetField> { Field("Object Type", "101 - Customer"), Field("Class", "10 - Customer"), Field("Name or title", name) } }).ToList();
            // The definition's nesting and names follow the field set's: a Sub Objects set whose
            // children carry the rows' names and template.
            var desktop = new FieldSetDefinition { FieldSets = new List<FieldSetDefinition> { new FieldSetDefinition { Name = "Sub Objects",
                FieldSets = rows.Select(row => new FieldSetDefinition { Name = row.Name, TemplateName = row.TemplateName }).ToList() } } };
            // Root fields give object type and class as id - name, and the rows sit in the Sub
            // Objects set; the definition is mapped together with the values.
            var fields = FieldSetMapper.Map(new FieldSet
            {
                Name = "Root",
                Fields = new List<TargetField> { Field("Object Type", "0 - Document"), Field("Class", "1 - Other document"), Field("Create Document", "true"),
                    Field("Parent Document", ""), Field("Single File Document", "true"), Field("Description", "March invoice") },
                FieldSets = new List<FieldSet> { new FieldSet { Name = "Sub Objects", FieldSets = rows } }
            }, FieldSetDefinitionMapper.Map(desktop));
            // Starts empty; the upload writes the new object's id, type and version into it.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());

            var result = await upload.UploadDocumentAsync(_context, _connection, settings, fields, pdf, null, references, null, CancellationToken.None);

            Assert.Equal(ActionResult.Success, result);
            // Finds the created object on the server by the id the upload returned.
            var document = _mfiles.Object(references["ObjectId"].InternalValue);
            // Type 0, the id part of "0 - Document", at version 1.
            Assert.Equal(("0", "1"), (references["ObjectTypeId"].InternalValue, references["Version"].InternalValue));
            // Each property is written as PropertyDef=value, using the lookup item for lookups and
            // the plain value otherwise; the 1 is the id part of the Class value, and the others
            // come from Single File Document and Description.
            Assert.Equal(new[] { "100=1", "22=true", "1020=March invoice" },
                document["Properties"].AsArray().Select(p => $"{p["PropertyDef"]}={p["TypedValue"]["Lookup"]?["Item"] ?? p["TypedValue"]["Value"]}"));
            // File 1 of the document must hold the uploaded bytes unchanged.
            Assert.Equal(Pdf, _mfiles.Content(document, 1));
            // Each Sub Object row becomes its own object of type 101, the id part of "101 -
            // Customer", with its name in property 0, in row order.
            Assert.Equal(new[] { "101:Acme", "101:Globex" }, _mfiles.Objects.Where(o => (int)o["ObjVer"]["Type"] == 101).Select(o => $"101:{o["Properties"].AsArray().Single(p => (int)p["PropertyDef"] == 0)["TypedValue"]["Value"]}"));
        }

        [Fact]
        public async Task KfiFieldValues_AreTheNamesAndIdsOfTheObjectTypesValueList()
        {
            // "101 - Customers" gives object type 101, and names and ids come back as matching
            // lists in the server's order.
            var (result, names, ids) = await FieldValues("101 - Customers");

            // The browse reports ActionResult.Ok here, while the upload reports
            // ActionResult.Success.
            Assert.Equal(ActionResult.Ok, result);
            Assert.Equal(new[] { "Acme Pty Ltd", "Globex Corporation" }, names);
            Assert.Equal(new[] { "1", "2" }, ids);
        }

        [Fact]
        public async Task KfiFieldValues_OfAnObjectTypeNotInIdNameForm_AskForAValidObjectType()
        {
            // A bare name with no "id - " part gives no id, so the browse reports an error and
            // fills nothing.
            var (result, names, _) = await FieldValues("Customers");

            Assert.Equal(ActionResult.Error, result);
            // The message reaches the caller through HostCallContext.AppendAll.
            Assert.Equal("A valid object type is required", _context.UserErrorMessages.Single());
            Assert.Empty(names);
        }

        public void Dispose()
        {
            _operation.Dispose();
            _connector.Unload();
            _mfiles.Dispose();
        }

        /// <summary>The caller's context: the user error messages the host sends back join the caller's own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            /// <summary>
            /// NullLogger discards log output, so only user error messages are kept.
            /// </summary>
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            /// <summary>
            /// Logs each message passed on by the host as a user error, so it shows up in
            /// UserErrorMessages after the caller's own.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
