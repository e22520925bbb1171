/*
 * Lets a user pick one document from the server through a search dialog, downloads its current
 * version into the target folder and writes its metadata to an XML file beside it. ImportDocument
 * gets or creates a session through the connector, then inspects the document base type to get the
 * name it shows in the search form. After an OK selection it inspects the chosen document,
 * downloads its version with progress shown, serialises the metadata and adds document and version
 * references. A failure after the download marks the written files for deletion and ends as
 * Failed, and closing the dialog without OK gives Cancelled.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PriraTor.Connectors.ObjectiveWebTalk.Client.Actions
{
    [ActionDescriptor("", "")]
    class JobImportDocumentProvider : IJobImportDocument
    {
        /// <summary>
        /// Key of the hidden setting that SettingDefinitions registers and ImportDocument passes to
        /// the search form as its position.
        /// </summary>
        private const string SEARCH_FORM_POSITION = "SearchFormPosition";
        private const string TEXT_QUERY = "TextQuery";
        private const string METADATA_QUERY = "MetadataQuery";
        private const string MAX_RESULTS = "MaximumResults";
        private const string SEARCH_VARIABLES = "SearchVariables";
        private const string UPDATE_CATALOGUE_FIELDS = "UpdateCatalogueField";

        /// <summary>
        /// Source of sessions through GetOrCreateSession; the constructor sets it once and throws
        /// on null.
        /// </summary>
        private readonly Connector _connector;

        public JobImportDocumentProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public ActionResult ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings,
            IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder,
            out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // An out parameter must be assigned on every path, so it starts empty and is set only
            // once the download yields a stream.
            returned_document_path = "";
            try
            {
                var result = _connector.GetOrCreateSession(context, connection_settings, out var session, out string error_message);
                // Only Failed is logged here; any other non-success result from the session call
                // is passed back without a message.
                if (result != ActionResult.Success)
                {
                    if (result == ActionResult.Failed)
                    {
                        context.LogDebugMessage(LogLevel.Error, "Get or create session failed");
                        context.LogUserErrorMessage($"Get or create session failed - {error_message}");
                    }

                    return result;
                }

                using (var search_form = new Search_Form())
                {
                    var client = new Library.ObjectiveClient(session, context.Logger);
                    // Only the name and object id are requested, with the same list passed as both
                    // property arguments; the returned Name is used as the single folder and again
                    // as a separate ShowDialog argument.
                    var properties = new List<string> { Library.ObjectAttributes.Name, Library.ObjectAttributes.ObjectId };
                    var behaviours = new List<Library.ObjectBehaviour> { Library.ObjectBehaviours.ClassName, Library.ObjectBehaviours.IdObject };
                    var inspect_result = client.InspectObject(Library.BaseObjectTypeIds.DOCUMENT,
                        properties, properties, behaviours, null, 0, true);

                    var folders = new[] { inspect_result.Name };
                    var position = import_document_settings[SEARCH_FORM_POSITION];
                    // Only an OK result continues to the download; any other dialog result falls
                    // through to Cancelled.
                    if (search_form.ShowDialog(context, position, folders, inspect_result.Name, client, false, out var document_ids) ==
                        DialogResult.OK)
                    {
                        // Only the first selected document is imported, even if the form returns
                        // several ids.
                        string document_id = document_ids.First().Id;
                        context.LogDebugMessage(LogLevel.Trace, $"Getting version info for document '{document_id}'");
                        // The inspected document supplies the current version, whose label and
                        // file size go into the download request and the failure messages.
                        var document = client.InspectDocument(document_id, true, true);
                        var version = document.Version;
                        System.IO.FileStream stream;
                        // The progress item lives only for the download: the async call is blocked
                        // on synchronously, each reported value updates the item, and the item is
                        // disposed before the metadata step.
                        using (var progress_item = context.ProgressItems.CreateItem("Downloading document " + document_id, "Opening stream", 100, 0, context.OwnerWindow))
                            stream = client.DownloadDocumentAsync(document_id, version.Label, version.FileSize,
                                target_folder, document.Name, new Progress<int>(value => progress_item.Update("", value))).GetAwaiter().GetResult();
                        // A null stream means no file was obtained, so control drops to the
                        // warning below and the method returns Failed.
                        if (stream != null)
                        {
                            try
                            {
                                // The caller receives the path of the downloaded file, taken from
                                // the stream.
                                returned_document_path = stream.Name;
                                // The metadata file takes the document's path with an .xml
                                // extension, e.g. Report.docx gives Report.xml, and
                                // FileMode.Create overwrites any existing file of that name.
                                string return_xml_path = System.IO.Path.ChangeExtension(returned_document_path, ".xml");
                                using (var xml_stream = new FileStream(return_xml_path, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                                {
                                    try
                                    {
                                        // FileType is taken from the downloaded file before
                                        // serialising, so the XML records docx for Report.docx.
                                        document.Version.FileType = System.IO.Path.GetExtension(stream.Name).TrimStart('.');
                                        context.LogDebugMessage(LogLevel.Trace, $"Writing document metadata to XML '{return_xml_path}'");
                                        new Import.MetadataXmlSerialiser(context.Logger).Serialise(document, xml_stream);
                                        // Only the document id is added as the primary reference;
                                        // version id and number are added without a reference
                                        // type.
                                        document_references.Add("DocumentId", "Document Id", document.Id, document.Id, "", DocumentReferenceTypes.Primary);
                                        document_references.Add("VersionId", "Version Id", document.Version.Id, document.Version.Id);
                                        document_references.Add("VersionNumber", "VersionNumber", document.Version.Number, document.Version.Number);
                                        // Returning here still closes the XML stream and runs the
                                        // outer finally, which disposes the download stream.
                                        return ActionResult.Success;
                                    }
                                    catch (Exception)
                                    {
                                        // If serialising or adding references fails, the partly
                                        // written XML is marked for deletion before the using
                                        // block closes it, and the rethrow reaches the handler
                                        // below.
                                        FileSystemUtil.SetStreamToBeDeletedOnClose(context, xml_stream);
                                        throw;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // One of the operations above failed. Delete the downloaded document because it will appear as if imported.
                                FileSystemUtil.SetStreamToBeDeletedOnClose(context, stream);
                                throw;
                            }
                            finally
                            {
                                // Runs on success and failure alike, so the download stream is
                                // closed after the metadata step either way.
                                stream.Dispose();
                            }
                        }

                        context.LogDebugMessage(LogLevel.Warning, $"Unable to download document '{document_id}' (version {version.Label})");
                        context.LogUserErrorMessage($"Unable to download document '{document_id}' (version {version.Label})");
                        return ActionResult.Failed;
                    }

                    // Reached when the search dialog returns anything other than OK.
                    return ActionResult.Cancelled;
                }
            }
            catch (Exception error)
            {
                // Every exception ends here as Failed, including those rethrown after files were
                // marked for deletion, with its message shown to the user.
                context.LogException(LogLevel.Error, error);
                context.LogUserErrorMessage($"Import document error - {error.Message}");
                return ActionResult.Failed;
            }
        }

        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            import_document_settings
                .AddTextSetting(SEARCH_FORM_POSITION, "Search Form - Position", "");
            // Hidden so the user does not edit it; it only carries the stored dialog position that
            // ImportDocument hands to the search form.
            import_document_settings[SEARCH_FORM_POSITION].Visible = false;

            return true;
        }
    }
}
