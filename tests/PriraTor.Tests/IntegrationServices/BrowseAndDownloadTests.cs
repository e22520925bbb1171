/*
 * Runs browse and download against a stub server started from the stubs folder, with the connector
 * file at FlexConnector handed in to an IntegrationServer. FlexData gives each run its own copy of
 * the stub's sample data, so the bytes compared later come from that copy. Browse and download
 * calls go through IntegrationServer.BehindLicenceCheck, which supplies the operation context,
 * action provider and service context. The download's stream is registered with the server's
 * IDownloadManager, and the token it returns drives the readStream, readStreamChunk and
 * closeStream routes. The last two facts build a DownloadManager directly to check that removal
 * and idle expiry delete its file.
 */
namespace PriraTor.Tests.IntegrationServices
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Json;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using Newtonsoft.Json.Linq;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Contracts.V1.Models;
    using PriraTor.IntegrationServices.Extensions;
    using PriraTor.IntegrationServices.Services;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// Browse and download with the DocuShare Flex connector (handed in) against stubs/DocuShareFlexServer: the walk and
    /// the opening of a document behind the licence check, then the stored file read, read in part and closed through
    /// the started server.
    /// </summary>
    public sealed class BrowseAndDownloadTests
    {
        /// <summary>
        /// Points at the connector's net48 Debug build under the repository root, so that project
        /// must be built before these facts run; UploadTaskTests reuses this path.
        /// </summary>
        internal static readonly string FlexConnector = Path.Combine(IntegrationServer.RepositoryRoot, "projects/DocuShare.Flex/bin/Debug/net48/DocuShare.Flex.dll");

        /// <summary>A data folder for the stand-in holding a copy of its sample.</summary>
        internal static string FlexData()
        {
            // Each call gets a fresh folder named with a GUID in N format (32 hex digits, no
            // dashes), so parallel runs never share data or see each other's writes.
            var data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dsflex-" + Guid.NewGuid().ToString("N"))).FullName;
            var sample = Path.Combine(IntegrationServer.RepositoryRoot, "stubs", "DocuShareFlexServer", "sample");
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the sample folder: sample/content/Document-4
                // becomes data/content/Document-4, which the download assertion reads back.
                var target = Path.Combine(data, Path.GetRelativePath(sample, file));
                // File.Copy needs the target folder to exist, so nested folders are created first;
                // creating a folder that already exists does nothing.
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return data;
        }

        [Fact]
        public async Task Browse_WalksTheFolders_AndDownload_ReturnsTheStoredFilesBytes()
        {
            var data = FlexData();
            using var stand_in = new StandInServer("DocuShareFlexServer", data);
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            var connector = server.HandIn(FlexConnector);
            // The password is Base64 encoded, as callers send it, and Populate decodes it with
            // IntegrationPasswordTransform.Base64Decode.
            var connection_values = new[]
            {
                new SettingValue { Id = "ServiceUrl", Value = stand_in.Url + "/" }, new SettingValue { Id = "Username", Value = "scanner" },
                new SettingValue { Id = "Password", Value = Convert.ToBase64String(Encoding.UTF8.GetBytes("scan")) }
            };
            // Builds connection settings from the operation context's definitions, then fills them
            // from connection_values; each call makes a new ConnectorSettings, so no call shares
            // another's state.
            ConnectorSettings Connection(PriraTor.Integrations.Connectors.Service.IOperationContext operation, ServiceContext context)
            {
                var settings = new ConnectorSettings(new ListLogger());
                operation.ConnectionSettings(context, settings);
                settings.Populate(connection_values, IntegrationPasswordTransform.Base64Decode);
                return settings;
            }
            // Action settings come from the action provider's own definitions and are populated
            // from an empty array.
            ConnectorSettings Action(IActionProvider action, ServiceContext context)
            {
                var settings = new ConnectorSettings(new ListLogger());
                action.SettingDefinitions(context, settings);
                settings.Populate(Array.Empty<SettingValue>(), IntegrationPasswordTransform.Base64Decode);
                return settings;
            }
            // There is no client authorisation; the extension turns null into the non-null value
            // the browse and download calls take.
            var no_user = ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull();

            // Makes three browse calls in one scope: Folder-2's node, the top-level children
            // (parent null), and Folder-2's children. Child ids are joined with commas, so a
            // single child gives "Document-4".
            var (node, top, invoices) = await IntegrationServer.BehindLicenceCheck<IBrowse, (string, string, string)>(connector, null, async (operation, browse, context) =>
            {
                var node = await browse.GetNodeAsync(context, Connection(operation, context), no_user, Action(browse, context), "Folder-2", CancellationToken.None);
                var top = await browse.GetChildrenAsync(context, Connection(operation, context), no_user, Action(browse, context), null, CancellationToken.None);
                var invoices = await browse.GetChildrenAsync(context, Connection(operation, context), no_user, Action(browse, context), "Folder-2", CancellationToken.None);
                return (node.Node.Name, string.Join(",", top.Children.Select(x => x.Id)), string.Join(",", invoices.Children.Select(x => x.Id)));
            });
            var token = await IntegrationServer.BehindLicenceCheck<IDownload, string>(connector, null, async (operation, download, context) =>
            {
                // The using disposes the content stream when the lambda returns, after Add has
                // been given it; the token Add returns is what the routes take.
                var result = await download.GetContentStreamAsync(context, Connection(operation, context), no_user, Action(download, context), "Document-4", CancellationToken.None);
                using (result.ContentStream)
                    return server.Services.GetRequiredService<IDownloadManager>().Add(result.FileName, result.ContentStream);
            });
            // These are the download routes under the connector's id.
            var path = "api/integrations/DocuShare.Flex/download/";
            var whole = await (await server.Client.PostAsJsonAsync(path + "readStream", new { Token = token })).Content.ReadAsByteArrayAsync();
            // Reads 3 bytes starting at position 1. The JSON reply carries them Base64 encoded in
            // content, and they are compared with bytes 1 to 3 of the whole file.
            var part = JObject.Parse(await (await server.Client.PostAsJsonAsync(path + "readStreamChunk", new { Token = token, Position = 1, Length = 3 })).Content.ReadAsStringAsync());
            var closed = await server.Client.PostAsJsonAsync(path + "closeStream", new { Token = token });
            // closeStream has removed the token, so this second readStream is expected to answer
            // 404.
            var after = await server.Client.PostAsJsonAsync(path + "readStream", new { Token = token });

            Assert.Equal(("Invoices", "Folder-2", "Document-4"), (node, top, invoices));
            Assert.Equal(File.ReadAllBytes(Path.Combine(data, "content", "Document-4")), whole);
            Assert.Equal(whole.Skip(1).Take(3), Convert.FromBase64String((string)part["content"]));
            Assert.Equal((HttpStatusCode.OK, HttpStatusCode.NotFound), (closed.StatusCode, after.StatusCode));
            // The data folder is removed only when every assertion has passed; a failure leaves it
            // in the temp folder.
            Directory.Delete(data, true);
        }

        [Fact]
        public void RemovingADownload_DeletesItsTemporaryFile()
        {
            var folder = Path.Combine(Path.GetTempPath(), "downloads-" + Guid.NewGuid().ToString("N"));
            // A ten-minute idle limit keeps the cleanup timer from removing the file before Remove
            // does.
            using var manager = new DownloadManager(new ListLogger(), new PriraTor.WebServices.Core.FileSystemUtil(), folder, TimeSpan.FromMinutes(10));
            var token = manager.Add("scan.pdf", new MemoryStream(Encoding.UTF8.GetBytes("pages")));

            manager.Remove(token);

            // The file the manager created for the added download must be gone once Remove
            // returns.
            Assert.Empty(Directory.GetFiles(folder));
            Directory.Delete(folder);
        }

        [Fact]
        public void AnIdleDownload_IsClosedByTheCleanupTimer_WithinAMinuteAndAHalf()
        {
            var folder = Path.Combine(Path.GetTempPath(), "downloads-" + Guid.NewGuid().ToString("N"));
            // A zero idle limit makes the download expire at once, so the next run of the cleanup
            // timer closes it.
            using var manager = new DownloadManager(new ListLogger(), new PriraTor.WebServices.Core.FileSystemUtil(), folder, TimeSpan.Zero);
            manager.Add("scan.pdf", new MemoryStream(Encoding.UTF8.GetBytes("pages")));

            // Polls once a second for up to 90 seconds and stops early once the folder is empty;
            // if the timer has not run by then, the assertion below fails.
            for (var waited = 0; Directory.GetFiles(folder).Length > 0 && waited < 90; waited++)
                Thread.Sleep(1000);

            Assert.Empty(Directory.GetFiles(folder));
            Directory.Delete(folder);
        }
    }
}
