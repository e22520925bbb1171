/*
 * Uploads a document, optionally with its index file, into the import queue of a server route the
 * user picks. A read-only required Route field is filled by BrowseStaticFieldValue with a
 * serialised route name and Uid. UploadDocumentAsync parses that reference, opens the file
 * streams, sends them to the route and logs each file the server reports as created. The server
 * client comes from a factory built from the connection settings.
 */
namespace PriraTor.Connectors.PriraTorServer.Client.Actions;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Server.Api.Client;
using PriraTor.Server.Api.Contracts.Models;

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using PriraTor.Server.Api.Contracts.Requests;
using PriraTor.Connectors.PriraTorServer.Client.Extensions;
using Microsoft.Extensions.Logging;
using ApiClientRoute = PriraTor.Server.Api.Contracts.Models.Route;

internal class UploadRouteImport : IAsyncUploadDocument
{
    /// <summary>
    /// These keys are shared between field or setting definitions and the code that reads their
    /// values, so both sides must change together.
    /// </summary>
    private const string ROUTE = "Route";
    private const string UPLOAD_INDEX_FILE = "UploadIndexFile";
    private const string STRING_FIELD_TYPE = "String";

    private readonly string[] FIELD_TYPES = new string[] { STRING_FIELD_TYPE };

    private readonly Connector _connector;

    public UploadRouteImport(Connector connector)
    {
        _connector = connector ?? throw new ArgumentNullException(nameof(connector));
    }

    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        setting_definitions.AddCheckBoxSetting(
            UPLOAD_INDEX_FILE,
            "Upload Index File",
            "Also upload the index file",
            "true",
            "false",
            default_value: true
        );

        return true;
    }


    public ActionResult GetBuiltinUploadFields(
        IContext context,
        ISettings connection_settings,
        ISettings upload_settings,
        IFieldSetDefinition upload_field_set
    )
    {
        // Read-only, so the route reference can only be set through BrowseStaticFieldValue. Route
        // is the only field because arbitrary field entry is disabled and
        // GetCustomUploadFieldsAsync returns BuiltinFields.
        upload_field_set.AddField(fieldName: ROUTE, defaultValue: "", required: true, fieldTypes: FIELD_TYPES, defaultType: STRING_FIELD_TYPE, min_occurances: 0, max_occurances: 0, value_required: ValueRequiredTypes.WhenRequired, is_read_only: true);
        upload_field_set.AvailableFieldTypes = FIELD_TYPES;
        upload_field_set.AllowArbitraryFieldNameEntry = false;
        return ActionResult.Success;
    }

	public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context,	ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
    {
        return Task.FromResult(ActionResult.BuiltinFields);
    }

    public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
    {
        try
        {
            // Without a client factory the browse ends with Failure instead of throwing.
            if (!_connector.CreateClientFactory(context, connection_settings, out var client_factory))
            {
                return ActionResult.Failure;
            }

            if (field_name == ROUTE)
            {
                using var routes_client = client_factory.RoutesClient();

                context.Logger.LogInformation("Fetching Routes list");

                // The ref parameter rules out async, so this call blocks on the route list
                // request.
                var routes = routes_client.GetRouteListAsync().GetAwaiter().GetResult().ToList();
                var display_field_values = routes.Select(route => route.Name).ToList();

                List<int> selected_indices = [];
                if (RouteReference.TryDeserialise(field_value, out var route_reference))
                {
                    context.Logger.LogDebug("Finding current route reference in list");
                    // Matches by Uid, ignoring case under the current culture, so a stored Uid
                    // that differs only in letter case still preselects its route.
                    var idx = routes.FindIndex(r => string.Equals(r.Uid, route_reference.Uid, StringComparison.CurrentCultureIgnoreCase));

                    if (idx > -1)
                    {
                        selected_indices.Add(idx);
                    }
                }

                if (context.GetService<IFormTools>().ShowChooseFromListForm("PriraTor Server Routes", "", display_field_values, selected_indices, false, out var selectedIndices, owner_handle: context.OwnerWindowHandle) == ActionResult.Success)
                {
                    // display_field_values was projected from routes in the same order, so the
                    // chosen index maps straight back to its route.
                    var route = routes[selectedIndices.First()];
                    field_value = new RouteReference(route.Name, route.Uid).Serialise();
                    return ActionResult.Success;
                }
            }

            // Reached for other field names or when the form does not return Success, leaving
            // field_value unchanged.
            return ActionResult.Unchanged;
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, $"{ex}");
            context.LogUserErrorMessage($"{ex.Message}");
            return ActionResult.Failure;
        }
    }

	public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings,	ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path,IDocumentReferenceCollection document_references,IDocumentInfo document_info,CancellationToken cancellation_token)
    {
        // Kept outside the try so the finally block can close streams opened before any failure.
        List<UploadFile> upload_files = [];

        try
        {
            if (!_connector.CreateClientFactory(context, connection_settings, out var client_factory))
            {
                return ActionResult.Failure;
            }

            using var routes_client = client_factory.RoutesClient();

            context.Logger.LogDebug("Parsing route reference");

            // Parsing failures are caught below and return Failure.
            var route_reference = RouteReference.Deserialise(upload_field_set.BuiltinFields[ROUTE].Value);

            context.Logger.LogInformation($"Adding document file '{document_path}' to payload");

            System.IO.FileInfo document_file = new(document_path);
            upload_files.Add(new(document_file.Name, document_file.OpenRead()));

            if (upload_settings[UPLOAD_INDEX_FILE].Checked)
            {
                context.Logger.LogInformation($"Adding index file '{index_file_path}' to payload");

                System.IO.FileInfo index_file = new(index_file_path);
                // Renames the index to the document's base name with the index extension; for
                // example, doc7.tif with index.txt is sent as doc7.txt.
                string index_file_name = Path.ChangeExtension(document_file.Name, index_file.Extension);
                upload_files.Add(new(index_file_name, index_file.OpenRead()));
            }

            context.Logger.LogInformation($"Upload files to route import queue: Uid='{route_reference.Uid}'");

            // Only the route Uid is sent with the files. The returned list of created files is
            // used for logging, and nothing is written to document_references.
            var response = await routes_client.AddFilesToImportQueueAsync(route_reference.Uid, upload_files).ConfigureAwait(false);

            context.Logger.LogInformation("Upload files was successful");

            foreach (var created_file in response)
            {
                context.Logger.LogInformation($"Created file '{created_file.Path}' on PriraTor Server. FileSize={created_file.Length}");
            }

            return ActionResult.Success;
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, $"{ex}");
            context.LogUserErrorMessage($"{ex.Message}");
            return ActionResult.Failure;
        }
        finally
        {
            foreach (var upload_file in upload_files)
            {
                // Each stream is closed in its own try, so one failure does not leave the others
                // open; such errors are only debug-logged.
                try
                {
                    context.Logger.LogDebug(message: $"Closing file stream '{upload_file.FileName}'");
                    upload_file.Stream.Dispose();
                }
                catch (Exception ex)
                {
                    context.Logger.LogDebug(ex, $"{ex}");
                }
            }
        }
    }
}
