namespace PriraTor.Tests.RaisersEdge
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Hosts;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The Raiser's Edge 7 connector ("Raisers Edge.dll", .NET Framework) as the desktop runs it: in the ConnectorHost,
    /// through the runtime's connector, against the RE7 API stand-in (stubs/Eltelix.PIA.RE7), whose database 1 is the
    /// file each test writes into the folder RE7_DATA names. No licence is installed, so the tests begin behind the
    /// manager's licence check; no API serial number is valid and no test can unlock the stand-in in the ConnectorHost, so
    /// the connection fails as it does for a new user (the jobs themselves: tests/PriraTor.Tests.Framework/RaisersEdge).
    /// </summary>
    public sealed class RaisersEdgeHostTests : IDisposable
    {
        private const string ASSEMBLY = "Raisers Edge";

        private readonly HostFolders _folders = new HostFolders("Connectors", $"projects/{ASSEMBLY}/bin/Debug/net48/{ASSEMBLY}.dll", ASSEMBLY);
        private readonly HostCallContext _context = new HostCallContext();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();

        /// <summary>A database whose user is Supervisor; the connector in the ConnectorHost, signed in as Supervisor.</summary>
        public RaisersEdgeHostTests()
        {
            var data = _folders.NewFolder("RE7");
            new XElement("database", new XElement("user", new XAttribute("id", 1), new XAttribute("name", "Supervisor"), new XAttribute("password", "admin")))
                .Save(Path.Combine(data, "database1.xml"));
            Environment.SetEnvironmentVariable("RE7_DATA", data);

            var built = Path.Combine(Checkout(), "projects", ASSEMBLY, "bin", "Debug", "net48");
            foreach (var file in Directory.GetFiles(built, "*.dll"))
                File.Copy(file, Path.Combine(_folders.IntegrationsFolder, ASSEMBLY, Path.GetFileName(file)), true);
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            var assembly = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            _connector = new ConnectorFactory(services, services, null, null, logger).Create(assembly, assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            _operation.ConnectionSettings(_context, _connection);
            _connection["Username"].Value = "Supervisor";
            _connection["Password"].Value = "admin";
            _connection["DatabaseNumber"].Value = "1";
        }

        private static string Checkout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        /// <summary>The KFI browse's field values with these settings; the result, display and hidden values.</summary>
        private (ActionResult Result, List<string> Display, List<string> Hidden) FieldValues(string action_id, params (string Id, string Value)[] values)
        {
            var browse = _operation.GetActionProviderById<IAsyncKfiBrowse>(action_id);
            var settings = new SettingCollection();
            browse.SettingDefinitions(_context, settings);
            foreach (var (id, value) in values)
                settings[id].Value = value;
            var (display, hidden) = (new List<string>(), new List<string>());
            // The runtime's browse offers GetFieldValuesAsync, which no SDK interface declares.
            var result = ((Task<ActionResult>)browse.GetType().GetMethod("GetFieldValuesAsync").Invoke(browse, new object[] { _context, _connection, settings, display, hidden, CancellationToken.None })).Result;
            return (result, display, hidden);
        }

        [Fact]
        public void AsANewUser_TheConnectionFailsWithTheApisInvalidSerialError()
        {
            var (result, display, _) = FieldValues("BrowseFunds", ("DisplayAsList", "true"));

            // The session manager tells the API's error; the connector then adds its own, empty, message.
            Assert.Equal((ActionResult.Failed, "Invalid API serial number"), (result, _context.UserErrorMessages.First()));
            Assert.Empty(display);
        }

        public void Dispose()
        {
            _operation.Dispose();
            _connector.Unload();
            _folders.Dispose();
        }

        /// <summary>The caller's context: the user error messages the host sends back join its own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
