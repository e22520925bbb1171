/*
 * Fetches each new purchase invoice the service reports in full, up to an optional limit. For each
 * one it writes a PDF and an XML rendering into the target folder, both named by the invoice id;
 * the PDF is downloaded, or the placeholder document is copied when the invoice has no PDF
 * location. ImportDocumentsAsync needs a client from the connector, a placeholder path and the
 * list of new invoices before it touches any file. Any failure returns an error result at once,
 * and the files written for earlier invoices stay in the folder.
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

/// <summary>
/// Downloads the new purchase invoices, as BulkImportPurchaseCreditNotes does the credit notes: for each, its PDF (or
/// the placeholder document when it has none) and its XML, named by the invoice id, into the target folder.
/// </summary>
public class BulkImportPurchaseInvoices : IJobImportDocuments, IRoutingImportDocuments
{
    /// <summary>
    /// These setting ids are used both by SettingDefinitions and by the lookups in
    /// ImportDocumentsAsync.
    /// </summary>
    const string DOWNLOAD_LIMIT = "DownloadLimit";
    const string PLACEHOLDER_DOCUMENT_PATH = "PlaceholderDocumentPath";
    readonly Connector _connector;

    public BulkImportPurchaseInvoices(Connector connector)
    {
        _connector = connector;
    }

    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        // The default "0" means no limit, so every new invoice is taken.
        setting_definitions.AddTextSetting(DOWNLOAD_LIMIT,
            "Download Limit",
            "Specify a maximum number of purchase invoices to be processed in a single pass, or change to 0 to process all available purchase invoices.",
            ConnectorTextBoxValidations.NumbersOnly,
            "0");

        setting_definitions.AddBrowseSetting(PLACEHOLDER_DOCUMENT_PATH,
            "Placeholder Document",
            "Path of placeholder document to use when no PDF attachment is available",
            ConnectorBrowseButtons.File
        );

        return true;
    }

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
            if (!_connector.CreateClient(context, connection_settings, out var client))
            {
                return ImportedDocumentsResult.Unauthorised("Logon error");
            }

            // The placeholder path is required even when every invoice has a PDF, because it is
            // checked before any invoice is fetched.
            var placeholder_document_path = context.ReplacePlaceholders(import_documents_settings[PLACEHOLDER_DOCUMENT_PATH].Value);
            if (string.IsNullOrEmpty(placeholder_document_path))
            {
                context.Logger.LogWarning("Placeholder document path is required");
                return ImportedDocumentsResult.Error("Placeholder document path is required");
            }

            var download_limit = import_documents_settings[DOWNLOAD_LIMIT].ValueAs<int>();
            var download_limit_set = download_limit != 0;

            var purchase_invoices = await client.GetNewPurchaseInvoicesAsync().ConfigureAwait(false);

            if (!purchase_invoices.Success)
            {
                // Failed results go to the credit note action's ProcessError, so both actions
                // report a failed call the same way.
                return BulkImportPurchaseCreditNotes.ProcessError(context, purchase_invoices);
            }

            context.Logger.LogInformation($"Found {purchase_invoices.Value?.Count ?? 0} purchase invoices");

            if (purchase_invoices.Value is not null && purchase_invoices.Value.Any())
            {
                var files_to_batch = new List<string>();

                // Take stops at the end of the list. A limit of 3 with 10 new invoices processes
                // the first 3, a limit of 0 processes all 10, and a limit of 20 still processes
                // only 10.
                var number_to_process = download_limit_set ? download_limit : purchase_invoices.Value.Count;
                context.Logger.LogInformation($"Processing {number_to_process} purchase invoices");

                foreach (var invoice in purchase_invoices.Value.Take(number_to_process))
                {
                    // The list entry only supplies the id. The document written out is the one
                    // fetched here by that id.
                    var purchase_invoice_result = await client.GetPurchaseInvoiceByIdAsync(invoice.Id).ConfigureAwait(false);

                    if (!purchase_invoice_result.Success)
                    {
                        return BulkImportPurchaseCreditNotes.ProcessError(context, purchase_invoice_result);
                    }

                    var result = purchase_invoice_result.Value;
                    // Both file names come from InvoiceId, not from the Id used to fetch the
                    // document.
                    var target_path = Path.Combine(target_folder, result!.InvoiceId + ".pdf");
                    var xml_path = Path.Combine(target_folder, result.InvoiceId + ".xml");

                    // The invoice id comes from the network: neither file may land outside the target folder.
                    if (!IsInsideFolder(target_folder, target_path) || !IsInsideFolder(target_folder, xml_path))
                    {
                        context.LogUserErrorMessage("ImportDocumentsAsync Error: invalid invoice id '{InvoiceId}'", result.InvoiceId);
                        return ImportedDocumentsResult.Error("Invalid invoice id");
                    }

                    // A null or empty PdfData selects the placeholder copy.
                    if (!string.IsNullOrEmpty(result.PdfData))
                    {
                        var pdf_result = await client.DownloadFileAsync(result.PdfData, target_path, cancellation_token).ConfigureAwait(false);

                        if (!pdf_result.Success)
                        {
                            return BulkImportPurchaseCreditNotes.ProcessError(context, pdf_result);
                        }
                    }
                    else
                    {
                        try
                        {
                            context.Logger.LogInformation("No PDF data available, copying placeholder document instead");
                            // File.Copy without overwrite throws when the target exists, and the
                            // catch below turns that into an Error result.
                            File.Copy(placeholder_document_path, target_path);
                        }
                        catch (Exception ex)
                        {
                            context.Logger.LogError(ex, ex.ToString());
                            context.LogUserErrorMessage("Copy placeholder document failed. Error = {Error}", ex.Message);
                            return ImportedDocumentsResult.Error(ex.Message);
                        }
                    }

                    // The PDF is queued before the XML, so the batch lists each invoice's two
                    // files together, PDF first.
                    files_to_batch.Add(target_path);

                    var xml = XmlSerialiser.SerialiseObject(ModelConverter.Map(result), null);

                    // CreateNew throws if the XML file already exists. That IOException reaches
                    // the outer catch and ends the import with an Error result.
                    using (var stream = new FileStream(xml_path, FileMode.CreateNew))
                    using (var writer = new StreamWriter(stream))
                    {
                        writer.Write(xml);
                    }

                    files_to_batch.Add(xml_path);
                }

                files_to_import = files_to_batch;
            }

            return ImportedDocumentsResult.Accept();
        }
        catch (Exception ex)
        {
            // Any exception not handled above, including IO failures while downloading a PDF, is
            // logged and returned as an Error result instead of being thrown.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("ImportDocumentsAsync Ex: " + ex.Message);
            return ImportedDocumentsResult.Error(ex.Message);
        }
    }

    /// <summary>
    /// True when path, once resolved, lies under folder. GetFullPath resolves "..": with folder
    /// "C:\in", an id of "..\x" gives "C:\in\..\x.pdf", which resolves to "C:\x.pdf" and fails. The
    /// separator added to the base stops "C:\in" from matching "C:\inbox\x.pdf". An empty folder
    /// means the current directory, and the comparison ignores case.
    /// </summary>
    private static bool IsInsideFolder(string folder, string path)
    {
        var base_path = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
        if (!base_path.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            base_path += Path.DirectorySeparatorChar;
        }

        return Path.GetFullPath(path).StartsWith(base_path, StringComparison.OrdinalIgnoreCase);
    }
}
