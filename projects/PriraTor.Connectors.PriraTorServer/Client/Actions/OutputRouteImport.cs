/*
 * Pushes a document file, and optionally its stored imported index file, into the import queue of
 * a server route. The browse handler that SettingDefinitions registers fetches the route list,
 * preselects the route whose Uid matches the current value case-insensitively, and stores the
 * chosen route's name and Uid as a serialised RouteReference. OutputDocument reads that value
 * back, uploads the files in one call, and logs the path and size of each file the server reports.
 * It disposes the opened streams in its finally block, and unlike the queue output it sends no
 * subject and records no document references.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using PriraTor.Connectors.PriraTorServer.Client.Extensions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Server.Api.Client;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Client.Actions;

internal class OutputRouteImport : IJobOutputDocument, IRoutingOutputDocument
{
    /// <summary>
    /// Setting ids; ROUTE is also the id the browse handler checks to know which setting is being
    /// browsed.
    /// </summary>
    private const string ROUTE = "Route";
    private const string OUTPUT_IMPORTED_INDEX_FILE = "OutputImportedIndexFile";

    private readonly Connector _connector;

    public OutputRouteImport(Connector connector)
    {
        _connector = connector ?? throw new ArgumentNullException(nameof(connector));
    }

    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        setting_definitions.AddBrowseSetting(ROUTE, ROUTE, "Output documents to this Route's import folder.");
        setting_definitions.AddCheckBoxSetting(OUTPUT_IMPORTED_INDEX_FILE, "Output Imported Index File", "Also include a copy of the imported index file", "true", "false");

        setting_definitions.SettingBrowsing += OnSettingBrowsing;

        return true;
    }

    /// <summary>
    /// On success it replaces e.NewValue with the chosen route. It cancels the browse when no
    /// factory can be built or anything throws. Other setting ids leave the value unchanged.
    /// </summary>
    private void OnSettingBrowsing(object? sender, SettingBrowsingEventArgs e)
    {
        try
        {
            if (!_connector.CreateClientFactory(e.Context, e.ConnectionSettings, out var factory))
            {
                e.Cancel = true;
                return;
            }

            if (e.CurrentSetting.Id == ROUTE)
            {
                using (var client = factory.RoutesClient())
                {
                    e.Context.Logger.LogInformation("Fetching Routes list");

                    // Blocks on the async call inside the synchronous handler. The list keeps the
                    // order the names are shown in, so a selected row index maps back to a route.
                    var routes = client.GetRouteListAsync().GetAwaiter().GetResult().ToList();

                    var list = routes.Select(route => route.Name).ToList();

                    var checked_names = new List<int>();

                    // An empty or unreadable current value simply skips preselection.
                    if (RouteReference.TryDeserialise(e.NewValue, out var route_reference))
                    {
                        e.Context.Logger.LogDebug("Finding current route reference in list");
                        
                        // Uids are compared ignoring case under the current culture, so a stored
                        // "AB12" preselects a route whose Uid is "ab12". No match gives -1 and
                        // nothing is preselected.
                        var index = routes.FindIndex(route => string.Equals(route.Uid, route_reference.Uid, StringComparison.CurrentCultureIgnoreCase));

                        if (index > -1)
                        {
                            checked_names.Add(index);
                        }
                    }

                    if (e.Context.GetService<IFormTools>().ShowChooseFromListForm("PriraTor Server Routes"
                                                                                , ""
                                                                                , list
                                                                                , checked_names
                                                                                , false
                                                                                , out var selected_options
                                                                                , null
                                                                                , e.Context.OwnerWindowHandle)
                        == ActionResult.Success)
                    {
                        // use the first item only
                        var route = routes[selected_options.First()];

                        // The Uid addresses the import queue in OutputDocument, and the name is
                        // kept alongside it.
                        e.NewValue = new RouteReference(route.Name, route.Uid).Serialise();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Logs the whole exception, shows only its message to the user, and cancels so the old
            // value stays.
            e.Context.Logger.LogWarning(ex, ex.ToString());
            e.Context.LogUserErrorMessage(ex.Message);
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Returns Error when no factory can be built, when the index file is wanted but missing, or
    /// when any step throws. It returns Success only after the upload call completes.
    /// </summary>
    public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
    {
        // Kept outside the try so the finally block can dispose streams after an exception or an
        // early return.
        var streams = new List<FileStream>();

        try
        {
            if (!_connector.CreateClientFactory(context, connection_settings, out var factory))
            {
                return ActionResult.Error;
            }

            using (var client = factory.RoutesClient())
            {
                context.Logger.LogDebug("Parsing route reference");

                // Throws on an invalid stored value, which the catch turns into Error.
                var route_reference = RouteReference.Deserialise(output_settings[ROUTE].Value);

                context.Logger.LogInformation("Adding document file '" + document_path + "' to payload");
                var stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read);
                streams.Add(stream);

                var files = new List<UploadFile>();
                // Uploaded under its bare file name, e.g. C:\out\inv01.pdf becomes inv01.pdf.
                var file = new UploadFile(Path.GetFileName(document_path), stream);
                files.Add(file);

                if (output_settings[OUTPUT_IMPORTED_INDEX_FILE].Checked)
                {
                    // Checked before the upload, so a missing property sends nothing at all.
                    if (!document_info.DocumentProperties.Contains("ImportedIndexFileStoredPath"))
                    {
                        context.Logger.LogWarning("Document does not have imported index file to copy");
                        context.LogUserErrorMessage("Document does not have imported index file to copy");
                        return ActionResult.Error;
                    }

                    // A non-string value becomes null, the FileStream constructor then throws, and
                    // the method returns Error.
                    var index_file_storage_path = document_info.DocumentProperties.ItemByName("ImportedIndexFileStoredPath").Value as string;

                    context.Logger.LogInformation("Adding imported index file '{Path}' to payload", index_file_storage_path);
                    var index_stream = new FileStream(index_file_storage_path, FileMode.Open, FileAccess.Read, FileShare.Read);
                    streams.Add(index_stream);

                    // Reuses the document's name with the index file's extension, e.g. inv01.pdf
                    // plus stored abc.xml gives inv01.xml.
                    var external_ext = Path.GetExtension(index_file_storage_path);
                    var index_file = new Server.Api.Client.UploadFile(Path.ChangeExtension(file.FileName, external_ext), index_stream);
                    files.Add(index_file);
                }

                context.Logger.LogInformation("Upload files to route import queue: Uid='" + route_reference.Uid + "'");
                // A single call carries the document and any index file together.
                var result = client.AddFilesToImportQueueAsync(route_reference.Uid, files)
                    .GetAwaiter().GetResult();

                context.Logger.LogInformation("Upload files was successful");

                // Writes one log line for each file the server reports creating.
                foreach (var uploaded_file in result)
                {
                    context.Logger.LogInformation($"Created file '{uploaded_file.Path}' on PriraTor Server. FileSize={uploaded_file.Length}");
                }

                return ActionResult.Success;
            }
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage(ex.Message);
            return ActionResult.Error;
        }
        finally
        {
            // A failure while disposing is only logged at debug level and never changes the
            // returned result.
            try
            {
                foreach (var stream in streams)
                {
                    context.Logger.LogDebug("Disposing file stream '" + stream.Name + "'");
                    stream?.Dispose();
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogDebug(ex, ex.ToString());
            }
        }
    }
}
