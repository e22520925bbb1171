/*
 * Imports one document picked by the user. It first builds an API client from the connection
 * settings, then shows a search dialog limited to the root document type. It fetches the chosen
 * document with its latest openable version and fields, downloads the content into a new file in
 * the target folder, and writes a metadata XML file beside it. It then records document, version
 * and revision references. Cancel returns Canceled, and any exception ends as Failed, with the
 * affected stream marked for deletion on close. SettingDefinitions registers one hidden text
 * setting for the search form position.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Import;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class JobImportDocumentProvider : IJobImportDocument, IActionProvider
    {
        /// <summary>
        /// Setting key, read by both calls in SettingDefinitions.
        /// </summary>
        private const string SEARCH_FORM_POSITION = "SearchFormPosition";
        /// <summary>
        /// Injected once and used on every import to build a client for the given connection
        /// settings.
        /// </summary>
        private readonly IApiClientFactory _clientFactory;

        public JobImportDocumentProvider(IApiClientFactory client_factory)
        {
            _clientFactory = client_factory;
        }

        public ActionResult ImportDocument(IContext context, ISettings connection_settings,
                                           ISettings import_document_settings,
                                           IEnumerable<string> files_to_import,
                                           IEnumerable<string> files_to_delete,
                                           string target_folder, out string returned_document_path,
                                           IDocumentReferenceCollection document_references)
        {
            // Stays empty on cancel and on early failures; it is set once the content is
            // downloaded, even if the XML step that follows fails.
            returned_document_path = "";

            try
            {
                var get_client_result =
                    _clientFactory.CreateApiClient(context, connection_settings,
                                                   out var api_client, out var error_message);

                // Any non-success result from the factory is passed straight back, but only Failed
                // is logged and shown to the user; other results return without messages.
                if (get_client_result != ActionResult.Success)
                {
                    if (get_client_result == ActionResult.Failed)
                    {
                        context.Logger.LogWarning("Get or create session failed");
                        context.LogUserErrorMessage("Get or create session failed - " +
                                                    error_message);
                    }

                    return get_client_result;
                }

                var window_manager = context.GetService<IWindowManager>();

                // The using declaration keeps the search form alive until the method returns, past
                // the dialog itself.
                using var form = new Search_Form(context.Logger, window_manager, api_client);

                // Blocks on the async call; the root type's name becomes both the only searchable
                // type and the default type in the dialog.
                var root_document_type_definition = TypeDefinitions.GetRootDocumentTypeDefinition(api_client).GetAwaiter().GetResult();

                var (dialog_result, selected_documents) = form.ShowDialog(new SearchFormSettings
                {
                    FormPosition = new WindowPosition(),
                    SearchableObjectTypes = new[] { root_document_type_definition.Name },
                    DefaultObjectType = root_document_type_definition.Name
                }, context.OwnerWindowHandle);

                // Any dialog result other than OK falls through to Canceled at the end.
                if (dialog_result == DialogResult.OK)
                {
                    // Only the first selection is imported. An empty selection makes First throw,
                    // and a selection that is not a ResponseEDocument makes the as-cast yield
                    // null; either way the outer catch returns Failed.
                    var document = selected_documents.First() as ResponseEDocument;
                    var document_id = document.Id;

                    // Expanding these two members makes the response include the latest openable
                    // version, which the cast below reads, and the document's fields.
                    var get_document_options = new GetDocumentOptions
                    {
                        Expand = new[] { "LatestOpenableVersion", "Fields" }
                    };

                    context.Logger.LogInformation("Fetching document info: Id=" + document_id);

                    var document_info = api_client.GetDocument(document_id, get_document_options).GetAwaiter().GetResult();

                    var latest_version = document_info.LatestOpenableVersion as ResponseDocumentVersion;

                    // The name is built from the document id, the version id and the extension
                    // without a leading dot, so id A1, version V2 and extension ".pdf" or "pdf"
                    // both give "A1_V2.pdf".
                    var default_download_filename = $"{document_info.Id}_{latest_version.Id}.{latest_version.Extension.TrimStart('.')}";
                    // The generated path lies inside target_folder and starts from the default
                    // name above.
                    var file_path = new UniqueFilePathGenerator(context.Logger)
                                        .GenerateVersionedFilePath(Path.Combine(target_folder, default_download_filename),
                                                                   maxRetries: 0);

                    context.Logger.LogInformation($"Creating file stream '{file_path}'");

                    // CreateNew throws if the path already exists, and the outer catch turns that
                    // into Failed before any download starts. FileShare.None keeps the file
                    // exclusive until the stream is disposed at method exit. The rights include
                    // Delete alongside data and attribute access.
                    using var stream = new FileStream(path: file_path,
                                                      mode: FileMode.CreateNew,
                                                      rights: FileSystemRights.ReadData |
                                                              FileSystemRights.WriteData |
                                                              FileSystemRights.AppendData |
                                                              FileSystemRights.ReadExtendedAttributes |
                                                              FileSystemRights.WriteExtendedAttributes |
                                                              FileSystemRights.ReadAttributes |
                                                              FileSystemRights.WriteAttributes |
                                                              FileSystemRights.Delete |
                                                              FileSystemRights.ReadPermissions,
                                                      share: FileShare.None,
                                                      bufferSize: 4096,
                                                      options: FileOptions.None);

                    try
                    {
                        // The content is written into the still-open stream; a failure here is
                        // handled by the download catch below.
                        api_client.DownloadDocument(document_info.Id, stream)
                                  .GetAwaiter().GetResult();

                        // The path is reported to the caller as soon as the content is downloaded.
                        returned_document_path = file_path;
                        // The metadata file shares the content file's base name, so "A1_V2.pdf"
                        // gives "A1_V2.xml". For a document whose extension is already xml both
                        // paths are the same, and opening the second exclusive stream fails into
                        // the download catch.
                        var xml_file_path = Path.ChangeExtension(file_path, ".xml");

                        // Unlike the content file, FileMode.Create overwrites an existing XML file
                        // of the same name.
                        using var xml_stream = new FileStream(path: xml_file_path,
                                                              mode: FileMode.Create,
                                                              rights: FileSystemRights.ReadData |
                                                                      FileSystemRights.WriteData |
                                                                      FileSystemRights.AppendData |
                                                                      FileSystemRights.ReadExtendedAttributes |
                                                                      FileSystemRights.WriteExtendedAttributes |
                                                                      FileSystemRights.ReadAttributes |
                                                                      FileSystemRights.WriteAttributes |
                                                                      FileSystemRights.Delete |
                                                                      FileSystemRights.ReadPermissions,
                                                              share: FileShare.None,
                                                              bufferSize: 4096,
                                                              options: FileOptions.None);

                        try // Add XML...
                        {
                            context.Logger.LogInformation($"Writing document metadata to XML '{xml_file_path}'");

                            var metadata_xml_serialiser = new MetadataXmlSerialiser(context.Logger);
                            // Serialises the fetched document info into the sidecar stream.
                            metadata_xml_serialiser.Serialise(document_info, xml_stream);

                            // Three references are recorded. The document id is typed
                            // DocumentVersion, while the version id and the revision number are
                            // CustomSystemData. Each uses the same text as both display and
                            // internal value, with an empty barcode.
                            document_references.Add(name: "DocumentId",
                                                    display_name: "Document Id",
                                                    display_value: document_info.Id,
                                                    internal_value: document_info.Id,
                                                    barcode_value: "",
                                                    DocumentReferenceTypes.DocumentVersion);

                            document_references.Add(name: "VersionId",
                                                    display_name: "Version Id",
                                                    display_value: latest_version.Id,
                                                    internal_value: latest_version.Id,
                                                    barcode_value: "",
                                                    DocumentReferenceTypes.CustomSystemData);

                            document_references.Add(name: "VersionNumber",
                                                    display_name: "VersionNumber",
                                                    display_value: latest_version.Revision.ToString(),
                                                    internal_value: latest_version.Revision.ToString(),
                                                    barcode_value: "",
                                                    DocumentReferenceTypes.CustomSystemData);

                            // Success is returned only after the XML is written and all three
                            // references are added.
                            return ActionResult.Success;
                        }
                        catch (Exception e)
                        {
                            // Reached when serialising or adding a reference throws; the
                            // downloaded content file is kept.
                            context.Logger.LogWarning(e, e.ToString());

                            context.LogUserErrorMessage($"Unable to write XML info for " +
                                                        $"document '{document_id}' " +
                                                        $"(Version {latest_version.VersionLabel})");

                            // Only the XML stream is marked here, yet returned_document_path is
                            // already set while Failed is returned.
                            new StreamHelper(context.Logger)
                                .SetStreamToBeDeletedOnClose(xml_stream);

                            return ActionResult.Failed;
                        }
                    }
                    catch (Exception e)
                    {
                        context.Logger.LogWarning(e, e.ToString());

                        context.LogUserErrorMessage($"Unable to download document " +
                                                    $"'{document_id}' " +
                                                    $"(version {latest_version.VersionLabel})");

                        // The content stream is marked through StreamHelper before it is disposed
                        // at method exit.
                        new StreamHelper(context.Logger).SetStreamToBeDeletedOnClose(stream);
                        return ActionResult.Failed;
                    }
                }

                return ActionResult.Canceled;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage($"Import document error - {e.Message}");
                return ActionResult.Failed;
            }
        }
        /// <summary>
        /// Always returns true after registering a single text setting with empty defaults and no
        /// validation.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            import_document_settings.AddTextSetting(SEARCH_FORM_POSITION,
                                                    "Search Form - Position",
                                                    "", ConnectorTextBoxValidations.None, "", "", "");

            // Hidden so the position is kept in the settings without being shown for editing.
            import_document_settings[SEARCH_FORM_POSITION].Visible = false;

            return true;
        }
    }
}
