/*
 * Runs the two eDOCS DM legacy client connectors through the ConnectorHost, and each theory runs
 * once per connector id. Connect copies the connector's DLLs and the sample library into per-test
 * folders and sets EDOCS_DM_DATA to point at that copy. It then creates the connector through
 * ConnectorFactory and fills the connection settings. Upload builds a root field set and an empty
 * reference collection and calls UploadDocument synchronously. The tests then read the profiles
 * and files folders of the copied library directly. Error messages the host returns reach _context
 * through AppendAll.
 */
namespace PriraTor.Tests.EdocsLegacy
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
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
    /// The AlraVia eDOCS DM legacy connectors (AlraVia.eDocs.Legacy.dll) as the runtime runs them in routing mode, in the
    /// ConnectorHost, where ConnectorBase uses the PCD client: against the DM client stand-in (stubs/Interop.eDocsDM) on a
    /// copy of its sample library, named by EDOCS_DM_DATA, which the host inherits. No licence is installed, so the tests
    /// begin behind the licence check, with the connector the factory makes for the manager.
    /// </summary>
    public sealed class EdocsLegacyHostTests : IDisposable
    {
        private const string ASSEMBLY = "AlraVia.eDocs.Legacy";
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        /// <summary>
        /// HostFolders supplies the per-test root, catalogue path and integrations folder, and is
        /// disposed last.
        /// </summary>
        private readonly HostFolders _folders = new HostFolders("Connectors", $"projects/{ASSEMBLY}/bin/Debug/net48/{ASSEMBLY}.dll", ASSEMBLY);
        /// <summary>
        /// The tests run in routing mode; one test switches it off only after connecting.
        /// </summary>
        private readonly HostCallContext _context = new HostCallContext { RoutingMode = true };
        private IConnectorAdapter _connector;
        private IOperationContext _operation;

        /// <summary>
        /// The copied DOCSLIB library under the test root, whose profiles and files folders the
        /// assertions read.
        /// </summary>
        private string Library => Path.Combine(_folders.Root, "dm", "DOCSLIB");

        /// <summary>
        /// The connector of that id in the ConnectorHost (the assembly's own libraries beside it, the sample library in
        /// EDOCS_DM_DATA), and its connection settings: library DOCSLIB, user SCANNER and the password.
        /// </summary>
        private IOperationContext Connect(string connector_id, out SettingCollection connection, string password = "scan")
        {
            var built = Path.Combine(Checkout(), "projects", ASSEMBLY, "bin", "Debug", "net48");
            // DLLs whose names start with PriraTor.Connectors.Sdk.C or Microsoft.Extensions. are
            // skipped, and the copy overwrites any file of the same name already in the target
            // folder.
            foreach (var file in Directory.GetFiles(built, "*.dll").Where(f => !Path.GetFileName(f).StartsWith("PriraTor.Connectors.Sdk.C") && !Path.GetFileName(f).StartsWith("Microsoft.Extensions.")))
                File.Copy(file, Path.Combine(_folders.IntegrationsFolder, ASSEMBLY, Path.GetFileName(file)), true);
            foreach (var file in Directory.GetFiles(Path.Combine(Checkout(), "stubs", "Interop.eDocsDM", "sample"), "*", SearchOption.AllDirectories))
            {
                // The sample's relative layout is kept under root/dm, which is why Library
                // resolves to dm/DOCSLIB.
                var copy = Path.Combine(_folders.Root, "dm", Path.GetRelativePath(Path.Combine(Checkout(), "stubs", "Interop.eDocsDM", "sample"), file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // This is a process-wide environment variable, and it is set before the factory
            // creates the connector.
            Environment.SetEnvironmentVariable("EDOCS_DM_DATA", Path.Combine(_folders.Root, "dm"));

            var logger = new ListLogger();
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            // The client connector is chosen by id; Single throws if the catalogue lists none or
            // several with that id.
            _connector = new ConnectorFactory(services, services, null, null, logger).Create(assembly_info, assembly_info.ClientConnectors.Single(c => c.Id == connector_id));
            _operation = _connector.GetOperationContext();
            connection = new SettingCollection();
            // The connector defines its connection settings here, before Library, UserId and
            // Password are assigned by key.
            _operation.ConnectionSettings(_context, connection);
            connection["Library"].Value = "DOCSLIB";
            connection["UserId"].Value = "SCANNER";
            connection["Password"].Value = password;
            return _operation;
        }

        /// <summary>Uploads the test PDF with these fields (all typed String) through the connector's UploadDocument action.</summary>
        private ActionResult Upload(string connector_id, out IDocumentReferenceCollection references, params (string Name, string Value)[] fields)
        {
            var operation = Connect(connector_id, out var connection);
            var pdf = Path.Combine(_folders.Root, "scan.pdf");
            File.WriteAllBytes(pdf, Pdf);
            // A root field set with no child sets and every field typed String; FieldSetMapper
            // turns it into the form the action takes.
            var field_set = new FieldSet { Name = "Root", FieldSets = new List<FieldSet>(), Fields = fields.Select(f => new TargetField { Name = f.Name, Value = f.Value, SelectedType = "String" }).ToList() };
            references = DocumentReferenceMapper.Map(new DocumentReference[0]);
            return operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument")
                .UploadDocumentAsync(_context, connection, new SettingCollection(), FieldSetMapper.Map(field_set, null), pdf, null, references, null, CancellationToken.None).Result;
        }

        /// <summary>
        /// Reads a profile of key=value lines, splitting each line at its first '='; for example
        /// "DOCNAME=Invoice 43" gives key DOCNAME and value "Invoice 43". A repeated key makes
        /// ToDictionary throw.
        /// </summary>
        private Dictionary<string, string> Profile(string number) => File.ReadAllLines(Path.Combine(Library, "profiles", number)).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));

        [Theory]
        [InlineData("AlraVia.eDocs.Legacy.5X")]
        [InlineData("AlraVia.eDocs.Legacy.6X")]
        public void TestConnection_LogsIn_AndAWrongPasswordFailsWithTheLibrarysError(string connector_id)
        {
            var operation = Connect(connector_id, out var connection);

            // The same connection is tested twice, first with the right password and then after
            // the password is changed to a wrong one.
            var signed_in = operation.TestConnection(_context, connection, CancellationToken.None).Result;
            connection["Password"].Value = "wrong";
            var refused = operation.TestConnection(_context, connection, CancellationToken.None).Result;

            // A successful test returns an empty message.
            Assert.Equal((true, ""), signed_in);
            Assert.Equal((false, "Connect to eDocs library failed. Error = Invalid user name or password for library 'DOCSLIB'."), refused);
        }

        [Theory]
        [InlineData("AlraVia.eDocs.Legacy.5X")]
        [InlineData("AlraVia.eDocs.Legacy.6X")]
        public void TestConnection_OutsideRoutingMode_UsesTheDmClient_WhichCannotBeCreatedHere(string connector_id)
        {
            var operation = Connect(connector_id, out var connection);
            // Switched off after Connect, so only TestConnection takes the non-routing path, which
            // must fail because the DM client cannot be initialised here.
            _context.RoutingMode = false;

            var (success, message) = operation.TestConnection(_context, connection, CancellationToken.None).Result;

            Assert.Equal((false, "Connect to eDocs library failed. Error = Unable to initialize eDocs plugin! Please ensure DM Extensions is installed on this PC."), (success, message));
        }

        [Theory]
        [InlineData("AlraVia.eDocs.Legacy.5X")]
        [InlineData("AlraVia.eDocs.Legacy.6X")]
        public void UploadDocument_StoresTheProfileAndFile_AndReturnsTheDocumentNumber(string connector_id)
        {
            // Number 3 is expected because the sample library already holds profiles 1 and 2.
            var result = Upload(connector_id, out var references, ("DOCNAME", "Invoice 43"), ("PROFILE_FORM", "DEF_PROF"), ("Client_Id", "ACME"));

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal("3", references["DOCNUMBER"].InternalValue);
            var profile = Profile("3");
            // The field is given as Client_Id but stored as CLIENT_ID, PROFILE_FORM lands in
            // %OBJECT_TYPE, and AUTHOR_ID is the logged-in user.
            Assert.Equal(("DEF_PROF", "Invoice 43", "ACME", "SCANNER"), (profile["%OBJECT_TYPE"], profile["DOCNAME"], profile["CLIENT_ID"], profile["AUTHOR_ID"]));
            // The new profile must be left without a %LOCKED entry once the file is stored.
            Assert.False(profile.ContainsKey("%LOCKED"));
            // The content stored under files/3-1 must match the uploaded bytes.
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(Library, "files", "3-1")));
        }

        [Theory]
        [InlineData("AlraVia.eDocs.Legacy.5X")]
        [InlineData("AlraVia.eDocs.Legacy.6X")]
        public void UploadDocument_IntoAClosedFilePart_IsRefused_AndStoresNothing(string connector_id)
        {
            var result = Upload(connector_id, out var references, ("DOCNAME", "Invoice 43"), ("PROFILE_FORM", "DEF_PROF"), ("PD_FILEPT_NO", "2023/0001"));

            Assert.Equal(ActionResult.Error, result);
            // The refusal reaches the test as a user error message through
            // HostCallContext.AppendAll.
            Assert.Equal("Cannot add document to a closed file part. FilePartNumber='2023/0001'", _context.UserErrorMessages.Single());
            // Only the sample's profiles 1 and 2 remain and no files folder exists, so nothing was
            // stored.
            Assert.Equal(new[] { "1", "2" }, Directory.GetFiles(Path.Combine(Library, "profiles")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.False(Directory.Exists(Path.Combine(Library, "files")));
        }

        [Theory]
        [InlineData("AlraVia.eDocs.Legacy.5X")]
        [InlineData("AlraVia.eDocs.Legacy.6X")]
        public void UploadDocument_IntoAFolderThatIsNotThere_Fails_AndLeavesTheNewProfileUnlocked(string connector_id)
        {
            // Folder 9 is not in the sample library.
            var result = Upload(connector_id, out var references, ("DOCNAME", "Invoice 43"), ("PROFILE_FORM", "DEF_PROF"), ("Parent Folder Number", "9"));

            Assert.Equal(ActionResult.Error, result);
            // Profile 3 is still created before the failure, and the test requires it to be left
            // without %LOCKED.
            Assert.False(Profile("3").ContainsKey("%LOCKED"));
        }

        /// <summary>
        /// CallerFilePath fixes source at compile time to this file's path, and the loop walks up
        /// from its folder to the one holding PriraTor.sln.
        /// </summary>
        private static string Checkout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        public void Dispose()
        {
            // The operation is disposed before the connector is unloaded, and the folders are
            // removed last.
            _operation?.Dispose();
            _connector?.Unload();
            _folders.Dispose();
        }

        /// <summary>The caller's context: the user error messages the host sends back join the caller's own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            /// <summary>
            /// Each message is logged as a user error on this context, which is where
            /// UserErrorMessages reads it back.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
