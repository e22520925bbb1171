/*
 * Drives a classic plugin end to end: the plugin is copied into an application's Plugins folder,
 * read into the catalogue, wrapped in a Plugin and called through its connection and upload
 * interfaces, with JobContext collecting the messages it reports to the user. A second test points
 * COMWrapper at this test assembly, whose nested types give it one IConnection type it cannot
 * create and one it can.
 */
namespace PriraTor.Tests.Hosts
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Plugins;
    using PriraTor.Interfaces;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// A classic plugin (the Archiver) runs in the PluginHost (PluginHost/ beside the runtime, started through Mono): the
    /// catalogue reads its manifest there, and the runtime's plugin connects and uploads there. No licence is installed,
    /// so the test begins behind the manager's licence check, with the plugin the manager would keep.
    /// </summary>
    public class PluginHostTests
    {
        [Fact]
        public void ArchiverPlugin_ConnectsAndUploadsInThePluginHost_AndAFailedConnectReturnsItsMessage()
        {
            // Copies the built ArchiverPlugin.dll to Plugins/ArchiverPlugin/ArchiverPlugin.dll
            // under a temporary root, which using deletes at the end.
            using var folders = new HostFolders("Plugins", "projects/ArchiverPlugin/bin/Debug/net48/ArchiverPlugin.dll", "ArchiverPlugin");
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(folders.CataloguePath, false, logger);
            catalogue.RefreshPluginAssemblies(Path.Combine(folders.Root, "Core"), folders.IntegrationsFolder);
            var info = catalogue.PluginAssemblies.Single();
            // With no modules installed, the licence query finds no licence, so the Plugin is
            // built straight from the catalogue's entry.
            using var plugin = new Plugin(info.FilePath, info.AssemblyVersion, info.Plugin, new PluginLicenseQuery(IntegrationFolders.NoModules(), info.FilePath), null, logger);
            var context = new JobContext();
            var document = Path.Combine(folders.Root, "document.pdf");
            File.WriteAllText(document, "pages");
            File.WriteAllText(Path.ChangeExtension(document, ".xml"), "<index/>");
            var archive = folders.NewFolder("Archive");

            plugin.EnsureLoaded();
            // The context is attached before the first Connect, so the failed connect at the end
            // can report into it.
            plugin.AttachContext(context);
            // The archiver has a single parameter, ArchivePath (asserted below), so index 0 is the
            // archive folder; Connect takes the array by ref.
            var parameters = plugin.ConnectionInterface.ConnectionParameters;
            parameters[0].Value = archive;
            var connected = plugin.ConnectionInterface.Connect(ref parameters);
            var upload_parameters = plugin.UploadInterface.UploadParameters;
            // Every upload parameter takes its own default value, so only the connection decides
            // where the document goes.
            for (var i = 0; i < upload_parameters.Length; i++)
                upload_parameters[i].Value = upload_parameters[i].DefaultValue;
            var fields = new[] { new UploadTargetField { FieldName = "Title", Value = "Invoice 7" } };
            // The document goes with its .xml index file beside it; only the PDF's content is
            // checked, found anywhere under the archive's documents folder.
            var upload = plugin.UploadInterface.UploadDocument(document, Path.ChangeExtension(document, ".xml"), fields, upload_parameters);

            Assert.True(info.Plugin.SupportsUpload);
            Assert.Equal("ArchivePath", Assert.Single(parameters).ID);
            Assert.True(connected);
            Assert.True(upload.Success, upload.StatusMessage);
            Assert.Equal("pages", File.ReadAllText(Directory.GetFiles(Path.Combine(archive, "documents"), "document.pdf", SearchOption.AllDirectories).Single()));

            // A folder that holds a file but no archive must refuse to connect, returning false
            // and putting a message in the context rather than throwing.
            var occupied = folders.NewFolder("Occupied");
            File.WriteAllText(Path.Combine(occupied, "notes.txt"), "");
            parameters[0].Value = occupied;
            Assert.False(plugin.ConnectionInterface.Connect(ref parameters));
            // UserErrorMessages starts null in JobContext, so Single passes only once the plugin
            // side has set exactly one message.
            Assert.Contains("holds files but no archive", context.UserErrorMessages.Single());
        }

        [Fact]
        public void COMWrapper_ChecksAndLoadsTheFirstIConnectionClassItCanCreate()
        {
            // CheckDLL and LoadDLL are pointed at this test assembly, whose nested
            // IHostedConnection and WrappedConnection are the types they scan.
            var path = typeof(PluginHostTests).Assembly.Location;
            string name = null, version = null, type_name = null;

            Assert.True(new COMWrapper().CheckDLL(path, ref name, ref version, ref type_name));
            // The interface can't be created, so the first IConnection type CheckDLL reports is
            // WrappedConnection.
            Assert.Equal(typeof(WrappedConnection).FullName, type_name);
            Assert.True(new COMWrapper().LoadDLL(path));
        }

        /// <summary>Types of this assembly that implement IConnection: first one that can't be created, then one that can.</summary>
        private interface IHostedConnection : IConnection
        {
        }

        /// <summary>
        /// Deriving from COMWrapper makes this a creatable class that CheckDLL accepts as an
        /// IConnection; it adds nothing of its own.
        /// </summary>
        private sealed class WrappedConnection : COMWrapper
        {
        }

        /// <summary>The application's side of the plugin's requests: it keeps their user error messages.</summary>
        private sealed class JobContext : IPluginContext
        {
            /// <summary>
            /// No owner window and dialogs suppressed, for a run with no user interface.
            /// </summary>
            public nint OwnerHwnd => 0;

            public bool SuppressDialogs => true;

            public List<string> UserErrorMessages { get; set; }

            /// <summary>
            /// Placeholders are left as written, and settings read back as the defaults passed in.
            /// </summary>
            public string ReplacePlaceholders(string input_text, bool include_secure_placeholders) => input_text;

            public string GetGlobalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path) => default_value;

            /// <summary>
            /// Writing a setting throws, so a plugin that tried to store one would fail the test.
            /// </summary>
            public void SetGlobalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path) => throw new System.NotSupportedException();

            public string GetLocalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path) => default_value;

            public void SetLocalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path) => throw new System.NotSupportedException();
        }
    }
}
