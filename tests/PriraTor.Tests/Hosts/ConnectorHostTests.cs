/*
 * Checks that a .NET Framework test connector runs through the connector the factory makes, and
 * that its host process does not outlive the runtime. CreateConnector reads a folder prepared by
 * HostFolders into a catalogue and has ConnectorFactory build the single client connector;
 * RuntimeProgram calls the same method from a separate process. The first test copies a document
 * with the CopyToFolder output action, resolving a placeholder, and also looks up the browse
 * action registered under that id. It then starts the test assembly as a program, waits for
 * "loaded", finds the host that process started through /proc, kills the program and expects the
 * host to exit. The second test unloads the connector and expects an operation context to load it
 * again.
 */
namespace PriraTor.Tests.Hosts
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using DocumentReference = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.DocumentReference;

    /// <summary>
    /// A .NET Framework connector runs in the ConnectorHost (ConnectorHost/ beside the runtime, started through Mono):
    /// the catalogue reads its manifest there, and the runtime's connector runs its action there. No licence is
    /// installed, so the test begins behind the manager's licence check, with the connector the factory makes for it.
    /// </summary>
    public class ConnectorHostTests
    {
        /// <summary>
        /// Expects root to hold a Connectors folder with exactly one assembly declaring one client
        /// connector; otherwise a Single() call throws. The catalogue is written to
        /// Integrations.json in the same root.
        /// </summary>
        internal static IConnectorAdapter CreateConnector(string root, ListLogger logger)
        {
            var catalogue = new CatalogueFile(Path.Combine(root, "Integrations.json"), false, logger);
            catalogue.RefreshConnectorAssemblies(Path.Combine(root, "Connectors"));
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            return new ConnectorFactory(services, services, null, null, logger).Create(assembly_info, assembly_info.ClientConnectors.Single());
        }

        [Fact]
        public void FrameworkConnector_RunsItsActionInTheConnectorHost_WhichEndsWithTheRuntime()
        {
            // Disposed at the end of the method, after both processes, which deletes the whole
            // temporary root.
            using var folders = new HostFolders("Connectors", "tests/PriraTor.Tests.FrameworkConnector/bin/Debug/net48/PriraTor.Tests.FrameworkConnector.dll", "FrameworkConnector");
            var document = Path.Combine(folders.Root, "document.pdf");
            // This content is compared after the copy, to show the file itself reached the target
            // folder.
            File.WriteAllText(document, "pages");
            var target = folders.NewFolder("Target");
            var connector = CreateConnector(folders.Root, new ListLogger());
            try
            {
                using var operation = connector.GetOperationContext();
                var connection_settings = new SettingCollection();
                operation.ConnectionSettings(NullContext.Instance, connection_settings);
                // The placeholder is resolved through the context's "Target" value, the folder
                // made above. The browse still reports the unresolved "<<Target>>".
                connection_settings["Folder"].Value = "<<Target>>";
                var context = new ActionContext(NullLogger.Instance);
                context.SetPlaceholder("Target", target);
                var references = DocumentReferenceMapper.Map(new DocumentReference[0]);
                var action = operation.GetActionProviderById<IJobOutputDocument>("CopyToFolder");

                var result = action.OutputDocument(context, connection_settings, new SettingCollection(), document, references, null);

                // The factory picked the adapter named IsolatedConnector for this Framework
                // assembly, not an in-process one.
                Assert.Equal("IsolatedConnector", connector.GetType().Name);
                Assert.Equal(ActionResult.OK, result);
                Assert.Equal("pages", File.ReadAllText(Path.Combine(target, "document.pdf")));
                // The action records the copy's full path in the Path reference.
                Assert.Equal(Path.Combine(target, "document.pdf"), references["Path"].InternalValue);
                // The browse registered under the same id is found by its kind too.
                var display_values = new List<string>();
                // Asking for the same id as IAsyncKfiBrowse finds a different action kind. .Result
                // blocks until the browse completes.
                Assert.Equal(ActionResult.OK, operation.GetActionProviderById<IAsyncKfiBrowse>("CopyToFolder").ShowBrowseDialogAsync(context, connection_settings, new SettingCollection(), display_values, new List<string>(), default).Result);
                Assert.Equal("<<Target>>", display_values.Single());
            }
            finally
            {
                // In finally, so the host process is unloaded even when an assertion above fails.
                connector.Unload();
            }

            // The runtime alone in a process of its own (RuntimeProgram), killed once its host has started.
            var start = new ProcessStartInfo("dotnet", $"\"{typeof(ConnectorHostTests).Assembly.Location}\" \"{folders.Root}\"") { RedirectStandardOutput = true, RedirectStandardInput = true };
            // Standard input is redirected and left open, so RuntimeProgram's Console.ReadLine
            // blocks and the program keeps running until it is killed.
            using var runtime = Process.Start(start);
            // "loaded" is printed only after EnsureLoaded returns, so a host has been started by
            // the time it is read.
            Assert.Equal("loaded", runtime.StandardOutput.ReadLine());
            // HostOf polls /proc up to 300 times, 100 ms apart, until exactly one process names
            // this runtime as its parent.
            using var host = HostFolders.HostOf(runtime.Id);
            // The runtime is killed without unloading, so the host gets no shutdown request and
            // has to notice on its own that its parent is gone.
            runtime.Kill();
            runtime.WaitForExit();
            Assert.True(host.WaitForExit(30000));
        }

        [Fact]
        public void FrameworkConnector_UnloadedLoadsAgainInANewConnectorHost()
        {
            using var folders = new HostFolders("Connectors", "tests/PriraTor.Tests.FrameworkConnector/bin/Debug/net48/PriraTor.Tests.FrameworkConnector.dll", "FrameworkConnector");
            var connector = CreateConnector(folders.Root, new ListLogger());
            try
            {
                // The connector is loaded and unloaded explicitly, so the operation context below
                // has to start a new host.
                Assert.True(connector.EnsureLoaded());
                Assert.True(connector.Unload());

                using var operation = connector.GetOperationContext();
                var connection_settings = new SettingCollection();
                operation.ConnectionSettings(NullContext.Instance, connection_settings);

                // A Folder setting coming back shows the new host answered the call.
                Assert.NotNull(connection_settings["Folder"]);
            }
            finally
            {
                connector.Unload();
            }
        }
    }
}
