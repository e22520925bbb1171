/*
 * Fetches new purchase credit notes through the connector's client and writes each one into the
 * target folder as a PDF file plus an XML file. ImportDocumentsAsync creates the client, lists the
 * new notes and fetches each one by id. For each note it downloads the PDF, or copies the
 * placeholder document when there is no PDF data, and then serialises the mapped model to XML.
 * IsInsideFolder checks both file paths built from the invoice id, and ProcessError turns any
 * failed client call into an error result. The first failure ends the pass, and files already
 * written for earlier notes stay in the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using PriraTor.Connectors.Bellerio.PEPPOL.ApiClients;
using PriraTor.Connectors.Bellerio.PEPPOL.Xml;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Extensions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Client.Actions;
public class BulkImportPurchaseCreditNotes : IJobImportDocuments, IRoutingImportDocuments
{
    /// <summary>
    /// These setting keys are shared by SettingDefinitions, which registers them, and
    /// ImportDocumentsAsync, which reads them back.
    /// </summary>
    const string DOWNLOAD_LIMIT = "DownloadLimit";
    const string PLACEHOLDER_DOCUMENT_PATH = "PlaceholderDocumentPath";
    readonly Connector _connector;

    public BulkImportPurchaseCreditNotes(Connector connector)
    {
        _connector = connector;
    }

    /// <summary>
    /// Registers the download limit, which defaults to "0" and accepts only digits, and the
    /// placeholder document file picker.
    /// </summary>
    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        setting_definitions.AddTextSetting(DOWNLOAD_LIMIT,
            "Download Limit",
            "Specify a maximum number of purchase credit notes to be processed in a single pass, or change to 0 to process all available purchase credit notes.",
            ConnectorTextBoxValidations.NumbersOnly,
            "0");

        setting_definitions.AddBrowseSetting(PLACEHOLDER_DOCUMENT_PATH,
            "Placeholder Document",
            "Path of placeholder document to use when no PDF attachment is available",
            ConnectorBrowseButtons.File
        );

        return true;
    }

    /// <param name="context">current context</param>
    /// <param name="connection_settings">connection settings</param>
    /// <param name="import_documents_settings">action settings</param>
    /// <param name="files_to_import">files to batch together</param>
    /// <param name="files_to_delete">files to delete</param>
    /// <param name="target_folder">folder to download the documents in</param>
    /// <param name="cancellation_token"></param>
    /// <returns>a list of files to batch</returns>
    public async Task<ImportedDocumentsResult> ImportDocumentsAsync(
        IContext context,
        ISettings connection_settings,
        ISettings import_documents_settings,
        IEnumerable<string> files_to_import,
        IEnumerable<string> files_to_delete,
        string target_folder,
        CancellationToken cancellation_token = default)
    {
        try
        {
            // A client that cannot be created ends the action with an Unauthorised result before
            // any setting is read.
            if (!_connector.CreateClient(context, connection_settings, out var client))
            {
                return ImportedDocumentsResult.Unauthorised("Logon error");
            }

            // The placeholder path is resolved and checked before any note is fetched, so a
            // missing path fails the pass even if every note has PDF data.
            var placeholder_document_path = context.ReplacePlaceholders(import_documents_settings[PLACEHOLDER_DOCUMENT_PATH].Value);
            if (string.IsNullOrEmpty(placeholder_document_path))
            {
                context.Logger.LogWarning("Placeholder document path is required");
                return ImportedDocumentsResult.Error("Placeholder document path is required");
            }

            var download_limit = import_documents_settings[DOWNLOAD_LIMIT].ValueAs<int>();
            var download_limit_set = download_limit != 0;

            // Any note in this list is only a summary, and its full data comes from
            // GetPurchaseCreditNoteByIdAsync inside the loop.
            var purchase_credit_notes = await client.GetNewPurchaseCreditNotesAsync().ConfigureAwait(false);

            if (!purchase_credit_notes.Success)
            {
                return ProcessError(context, purchase_credit_notes);
            }

            context.Logger.LogInformation($"Found {purchase_credit_notes.Value?.Count ?? 0} purchase credit notes");

            if (purchase_credit_notes.Value is not null && purchase_credit_notes.Value.Any())
            {
                var files_to_batch = new List<string>();

                // A limit of 0 takes all the notes. With 12 notes, a limit of 5 processes 5 and a
                // limit of 20 processes all 12, although the log line still reports 20.
                var number_to_process = download_limit_set ? download_limit : purchase_credit_notes?.Value?.Count ?? 0;
                context.Logger.LogInformation($"Processing {number_to_process} purchase credit notes");

                foreach (var note in purchase_credit_notes?.Value?.Take(number_to_process))
                {
                    // Each note costs one extra client call, and the first failed call stops the
                    // loop and returns its error.
                    var purchase_credit_note_result = await client.GetPurchaseCreditNoteByIdAsync(note.Id).ConfigureAwait(false);

                    if (!purchase_credit_note_result.Success)
                    {
                        return ProcessError(context, purchase_credit_note_result);
                    }

                    var result = purchase_credit_note_result.Value;
                    // The invoice id is the base name of both the PDF and the XML file, so two
                    // notes with the same id clash on disk.
                    var filename = result!.InvoiceId + ".pdf";
                    var target_path = Path.Combine(target_folder, filename);

                    // An invoice id such as "../x" with target folder "C:\in" gives "C:\x.pdf",
                    // which falls outside "C:\in\" and is rejected.
                    if (!IsInsideFolder(target_folder, target_path))
                    {
                        context.LogUserErrorMessage("ImportDocumentsAsync Error: invalid invoice id '{InvoiceId}'", result.InvoiceId);
                        return ImportedDocumentsResult.Error("Invalid invoice id");
                    }

                    if (!string.IsNullOrEmpty(result.PdfData))
                    {
                        var pdfResult = await client.DownloadFileAsync(result.PdfData, target_path, cancellation_token).ConfigureAwait(false);

                        if (!pdfResult.Success)
                        {
                            return ProcessError(context, pdfResult);
                        }
                    }
                    else
                    {
                        try
                        {
                            context.Logger.LogInformation("No PDF data available, copying placeholder document instead");
                            context.Logger.LogInformation("Copying file '{SourceFile}' to '{TargetFile}'", placeholder_document_path,
                                target_path);
                            // File.Copy does not overwrite here, so an existing file at the target
                            // path throws and the catch below returns an error.
                            File.Copy(placeholder_document_path, target_path);
                        }
                        catch (Exception ex)
                        {
                            context.Logger.LogError(ex, ex.ToString());
                            context.LogUserErrorMessage("Copy placeholder document failed. Error = {Error}", ex.Message);
                            return ImportedDocumentsResult.Error(ex.Message);
                        }
                    }

                    // The PDF path is added before the XML path, so each note contributes its two
                    // files in that order.
                    files_to_batch.Add(target_path);

                    var xml_filename = result.InvoiceId + ".xml";
                    var xml_path = Path.Combine(target_folder, xml_filename);

                    if (!IsInsideFolder(target_folder, xml_path))
                    {
                        context.LogUserErrorMessage("ImportDocumentsAsync Error: invalid invoice id '{InvoiceId}'", result.InvoiceId);
                        return ImportedDocumentsResult.Error("Invalid invoice id");
                    }
                    // The API result is mapped to the XML model before serialisation, and the
                    // second argument is passed as null.
                    var xml = XmlSerialiser.SerialiseObject(ModelConverter.Map(result), null);

                    // FileMode.CreateNew throws when the XML file already exists, and the outer
                    // catch turns that into an error result.
                    using (var stream = new FileStream(xml_path, FileMode.CreateNew))
                    using (var writer = new StreamWriter(stream))
                    {
                        writer.Write(xml);
                    }

                    files_to_batch.Add(xml_path);
                }

                files_to_import = files_to_batch;
            }

            // Accept is also returned when no notes were found.
            return ImportedDocumentsResult.Accept();
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("ImportDocumentsAsync Ex: " + ex.Message);
            return ImportedDocumentsResult.Error(ex.Message);
        }
    }

    private static bool IsInsideFolder(string folder, string path)
    {
        // An empty folder falls back to the current directory.
        var base_path = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
        // The trailing separator stops a sibling folder from matching. For example,
        // "C:\inbox\a.pdf" does not start with "C:\in\", although it does start with "C:\in".
        if (!base_path.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            base_path += Path.DirectorySeparatorChar;
        }

        var full_path = Path.GetFullPath(path);
        // The prefix match ignores case and works on fully resolved paths, so ".." segments are
        // already collapsed.
        return full_path.StartsWith(base_path, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Every failed ClientResult in the pass goes through here, so the user log and the returned
    /// error carry the same message.
    /// </summary>
    public static ImportedDocumentsResult ProcessError(IContext context, ClientResult result)
    {
        context.LogUserErrorMessage("ImportDocumentsAsync Error: " + result.ErrorMessage);
        return ImportedDocumentsResult.Error(result.ErrorMessage);
    }
}
