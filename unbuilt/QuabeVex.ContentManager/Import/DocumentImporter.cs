using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

using IXVEVO.GARROLOR.ServiceModel;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using PriraTor.Connectors.Shared.Core.Xml;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
    /// <summary>
    /// Stateless helpers for one page of a bulk import: build the query, search, then download each
    /// result with its metadata XML beside it.
    /// </summary>
    static class DocumentImporter
    {
        private const int DEFAULT_BUFFER_SIZE = 4096;
        /// <summary>
        /// Only the properties the search loop and the log line need; full metadata is fetched per
        /// record after the download succeeds.
        /// </summary>
        private static readonly PropertyIds[] SEARCH_RESULT_PROPERTIES = {PropertyIds.Number, PropertyIds.Title, PropertyIds.Uri, PropertyIds.RevisionNumber, PropertyIds.DateLastModified, PropertyIds.Extension};
        /// <summary>
        /// Base property set always requested for the metadata XML; configured return fields are
        /// added to it, never replace it.
        /// </summary>
        private static readonly PropertyIds[] IMPORT_RECORD_PROPERTIES = {PropertyIds.Number, PropertyIds.LongNumber, PropertyIds.RevisionNumber, PropertyIds.Title, PropertyIds.DocumentSize, PropertyIds.EditState, PropertyIds.Extension, PropertyIds.Container};

        /// <summary>
        /// Converts each search variable to the bulk import query text by replacing all placeholders. This method also
        /// executes the before search modifiers on each variable.
        /// </summary>
        /// <param name="context">Contains the connection details for the current process.</param>
        /// <param name="search_variables">A collections of search variables to use for replacing the placeholders.</param>
        /// <param name="query_text">The query text containing one or more placeholders.</param>
        /// <returns>A bulk import query containing both the hash input and boolean query text to send to Content
        /// Manager.</returns>
        public static BulkImportQuery ApplyBeforeSearchModifiersAndBuildQuery(IContext context, IEnumerable<SearchVariable> search_variables, string query_text)
        {
            context.Logger.LogDebug("Applying before search modifiers to search variables");

            // Modifiers run before the placeholders are replaced so the query text picks up the
            // modified values. ToList forces every variable to run even when the sequence is lazy.
            search_variables.ToList().ForEach(i => i.ApplyModifier(context, ModifierTypes.BeforeSearch));

            return new BulkImportQuery(
                ReplaceQueryPlaceholders(context, query_text, search_variables));
        }

        /// <summary>
        /// Sends a query request to Content Manager for the documents to import.
        /// </summary>
        /// <param name="context">Contains the connection details for the current process.</param>
        /// <param name="client">The client object to use for requesting records from Content Manager.</param>
        /// <param name="import_query">Details the search expression to pass to Content Manager.</param>
        /// <param name="start">The start offset of the first result in the results collection.</param>
        /// <param name="page_size">The number of items to retrieve in the search response.</param>
        /// <param name="cancellation_token">Used to cancel the asynchronous operation.</param>
        /// <returns>The search response containing the records to download.</returns>
        public static async Task<RecordsResponse> SearchForImportDocumentsAsync(IContext context, TrimClientHelper client, BulkImportQuery import_query, int start, int page_size, CancellationToken cancellation_token = default(CancellationToken))
        {
            context.Logger.LogInformation($"Searching records: Query='{import_query.Query}' Start={start} PageSize={page_size}");

            // Results are sorted by long number, so a caller paging by start offset sees a stable
            // order across pages.
            return await client.SearchRecordsAsync(import_query.Query, SEARCH_RESULT_PROPERTIES, null, PropertyIds.LongNumber, start, page_size, false, cancellation_token).ConfigureAwait(false);
        }

        /// <summary>
        /// Imports one or more documents from Content Manager into the specified target folder.
        /// </summary>
        /// <param name="context">Contains the connection details for the current process.</param>
        /// <param name="client">The client object to use for requesting records from Content Manager.</param>
        /// <param name="target_folder">The destination folder to save the downloaded docs.</param>
        /// <param name="text_query">The text search query to search for records by.</param>
        /// <param name="start">The start offset of the first result in the results collection.</param>
        /// <param name="page_size">The number of items to search for.</param>
        /// <param name="search_variables">A collection of search variables to replace placeholders in the query
        /// text.</param>
        /// <param name="record_options">Use additional record specific options.</param>
        /// <returns>An action result to indicate the result of the response.</returns>
        /// <param name="cancellation_token">Used to cancel the asynchronous operation.</param>
        public static async Task<ActionResult> ImportDocumentsAsync(IContext context, TrimClientHelper client, string target_folder, string text_query, int start, int page_size, IEnumerable<SearchVariable> search_variables, RecordImportOptions record_options, CancellationToken cancellation_token = default(CancellationToken))
        {
            using (var progress_item = context.ProgressItems.CreateItem("Importing from AlraVia Content Manager", "Search for records", 100, 0))
            {
                var import_query = ApplyBeforeSearchModifiersAndBuildQuery(context, search_variables, text_query);

                var search_response = await SearchForImportDocumentsAsync(context, client, import_query, start, page_size, cancellation_token).ConfigureAwait(false);

                if (search_response.Results.Any())
                {
                    context.Logger.LogInformation($"Page result count = {search_response.Results.Count}, has more items = {search_response.HasMoreItems}");
                    // One more than the result count so the bar never reads full while the last
                    // record is still downloading; for 10 results the max is 11 and the last
                    // update sets 10.
                    progress_item.StatusMax = search_response.Results.Count + 1;

                    var download_errors = 0;
                    var result_index = 0;
                    // Stops after three failures in a row, not three in total, because a success
                    // resets the counter below. Records after the stopping point in this page are
                    // not tried.
                    while (result_index < search_response.Results.Count && download_errors < 3 && !progress_item.UserCancelled)
                    {
                        progress_item.Update($"Downloading record {result_index + 1} of {search_response.Results.Count}", result_index + 1);

                        var success = await ImportDocumentSearchResultAsync(context, target_folder, record_options, client, search_response.Results[result_index], cancellation_token).ConfigureAwait(false);
                        // Any success resets the run, so fail, fail, ok, fail, fail never reaches
                        // three.
                        download_errors = success ? 0 : download_errors + 1;

                        result_index++;
                    }

                    if (download_errors >= 3)
                    {
                        context.Logger.LogInformation("Failed to download several documents");
                        progress_item.Complete("Import documents failed");
                        // Returns before the after-search modifiers run, so search variables keep
                        // their values for the next attempt.
                        return ActionResult.CriticalError;
                    }

                    if (progress_item.UserCancelled)
                    {
                        context.Logger.LogInformation("User cancelled import documents");
                        progress_item.Complete("Import documents cancelled");
                        // Cancellation reports Success rather than Complete and also skips the
                        // after-search modifiers.
                        return ActionResult.Success;
                    }
                }
                else
                {
                    context.Logger.LogInformation("No results found");
                }

                // After-search modifiers run only on the last page, so variables that bound the
                // query stay fixed while later pages are still being read with the same query.
                if (!search_response.HasMoreItems)
                {
                    context.Logger.LogInformation("Applying after search modifiers to search variables");
                    search_variables.ToList().ForEach(i => i.ApplyModifier(context, ModifierTypes.AfterSearch));
                }
                else
                {
                    context.Logger.LogInformation("Not updating search variables as more records might be available");
                }

                progress_item.Complete("Download completed");
                return ActionResult.Complete;
            }
        }

        /// <summary>
        /// Handles the importing of a single search result.
        /// </summary>
        /// <param name="context">Contains the connection details for the current process.</param>
        /// <param name="target_folder">The destination folder to save the downloaded docs.</param>
        /// <param name="record_options">Use additional record specific options.</param>
        /// <param name="client">The client object to use for requesting records from Content Manager.</param>
        /// <param name="record">The search result record to import.</param>
        /// <param name="cancellation_token">Used to cancel the asynchronous operation.</param>
        /// <returns>A boolean indicating if the record successfully imported.</returns>
        private static async Task<bool> ImportDocumentSearchResultAsync(IContext context, string target_folder, RecordImportOptions record_options, TrimClientHelper client, Record record, CancellationToken cancellation_token = default(CancellationToken))
        {
            context.Logger.LogInformation($"Found record: Number='{record.Number}' Uri='{record.Uri}' RevisionNumber='{record.RevisionNumber}' Title='{record.Title}'");

            try
            {
                // The name comes from the record Uri and revision, so two revisions of one record
                // land in different files; for Uri 42 revision 3 with extension pdf the name is
                // 42_v3.pdf.
                var file_path = Path.Combine(target_folder, $"{record.Uri}_v{record.RevisionNumber.Value}.{record.Extension.Value}");
                var file_path_generator = new Shared.Core.IO.UniqueFilePathGenerator(context.Logger);
                // Gives a new path when the name is already taken, which CreateNew below depends
                // on, since CreateNew throws if the file exists.
                file_path = file_path_generator.GenerateVersionedFilePath(file_path, 0);

                context.Logger.LogInformation($"Creating file stream '{file_path}'");

                // Delete rights are requested so the stream can later be marked to delete itself
                // on close if the import fails.
                using (var document_stream = new FileStream(file_path, FileMode.CreateNew, FileSystemRights.Read | FileSystemRights.Write | FileSystemRights.Delete, FileShare.None, DEFAULT_BUFFER_SIZE, FileOptions.None))
                {
                    var success = false;

                    try
                    {
                        await client.DownloadRecordAsync(record.Number, document_stream, cancellation_token).ConfigureAwait(false);

                        // The update is sent only when there is something to change; a plain
                        // download leaves the record untouched.
                        if (record_options.Checkout || record_options.UpdateFieldsOnSuccess.Any())
                        {
                            Checkout checkout = null;
                            if (record_options.Checkout)
                            {
                                context.Logger.LogInformation($"Enabling Checkout: Comments='{record_options.CheckoutComments}'");
                                checkout = new Checkout
                                {
                                    Comments = record_options.CheckoutComments
                                };
                            }

                            // Only Uri and Number identify the record; every other property left
                            // unset is meant to stay as it is on the server.
                            var changes = new Record
                            {
                                Uri = record.Uri,
                                Number = record.Number,
                                Checkout = checkout,
                                Fields = build_fields(context, record_options.UpdateFieldsOnSuccess),
                            };

                            context.Logger.LogInformation("Updating record metadata for download success");
                            var result = await client.PostRecordAsync(changes, cancellation_token).ConfigureAwait(false);

                            if (result.UpdateErrorResults?.Any() ?? false)
                            {
                                context.Logger.LogWarning("Update record failed");
                                result.UpdateErrorResults.ForEach(e => context.Logger.LogWarning($"[{e.ErrorCode}] {e.Message}"));
                                // Returning from inside the try still runs the finally with
                                // success false, so the downloaded file is removed and the
                                // on-error fields are posted.
                                return false;
                            }
                        }

                        var property_names = TrimClientHelper.ConvertPropertyIdsToNames(IMPORT_RECORD_PROPERTIES).ToList();
                        if (record_options.ReturnFields != null)
                        {
                            property_names.AddRange(record_options.ReturnFields);
                            // Distinct stops a configured return field that is already in the base
                            // set from being requested twice.
                            property_names = property_names.Distinct().ToList();
                        }
                        context.Logger.LogInformation("Fetching record metadata");
                        // The record is fetched again because the search result lacks most of the
                        // properties the XML writer reads.
                        var record_response = await client.GetRecordAsync(record.Uri.ToString(), property_names, null, "Both", cancellation_token).ConfigureAwait(false);
                        // Replaces the search result, so the failure branch in the finally also
                        // uses this fetched record when XML writing fails.
                        record = record_response.Results.First();

                        // The XML sits beside the document with the same base name, so the
                        // generated unique name carries over to it.
                        var xml_file_path = Path.ChangeExtension(file_path, ".xml");
                        if (string.Equals(xml_file_path, file_path, StringComparison.OrdinalIgnoreCase))
                        {
                            xml_file_path = file_path + ".xml";
                        }
                        // Create, not CreateNew, overwrites a leftover XML whose document name was
                        // freed.
                        using (var document_fields_stream = new FileStream(xml_file_path, FileMode.Create, FileSystemRights.Read | FileSystemRights.Write | FileSystemRights.Delete, FileShare.None, DEFAULT_BUFFER_SIZE, FileOptions.None))
                        {
                            try
                            {
                                context.Logger.LogInformation($"Writing document metadata to XML '{xml_file_path}'");
                                WriteDocumentFieldsToXml(context.Logger, record, document_fields_stream);
                                success = true;
                            }
                            catch (Exception e)
                            {
                                context.Logger.LogWarning(e, e.ToString());
                                success = false;
                            }
                            finally
                            {
                                if (!success)
                                {
                                    // A partial XML file is removed when its stream closes instead
                                    // of being left beside a document that will also be removed.
                                    new StreamHelper(context.Logger).SetStreamToBeDeletedOnClose(document_fields_stream);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        context.Logger.LogWarning(e, e.ToString());
                        success = false;
                    }
                    finally
                    {
                        if (!success)
                        {
                            // The document is deleted on close so a failed record leaves no file
                            // that later steps could take for a complete import.
                            new StreamHelper(context.Logger).SetStreamToBeDeletedOnClose(document_stream);

                            var changes = new Record
                            {
                                Uri = record.Uri,
                                Number = record.Number,
                                Fields = build_fields(context, record_options.UpdateFieldsOnError)
                            };

                            context.Logger.LogInformation("Updating record metadata for download failure");
                            // Any exception from this post leaves the finally and is caught by the
                            // outer handler, which returns false.
                            var result = await client.PostRecordAsync(changes, cancellation_token).ConfigureAwait(false);

                            if (result.UpdateErrorResults?.Any() ?? false)
                            {
                                context.Logger.LogWarning("Update record failed");
                                result.UpdateErrorResults.ForEach(e => context.Logger.LogWarning($"[{e.ErrorCode}] {e.Message}"));
                            }
                        }
                    }

                    return success;
                }
            }
            catch (Exception e)
            {
                // Outer handler catches failures before the stream exists, such as a missing
                // extension or a path that cannot be created, and failures of the error update.
                context.Logger.LogWarning(e, e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds the field changes sent with a record update. Values that cannot be parsed are
        /// logged and left out rather than failing the whole update; an empty value clears the
        /// field.
        /// </summary>
        private static FieldDictionary build_fields(IContext context, IList<UpdateField> update_fields)
        {
            var fields = new FieldDictionary();

            foreach (var update_field in update_fields)
            {
                context.Logger.LogInformation($"Updating field: Name='{update_field.Name}' DataType='{update_field.DataType}' Value='{update_field.Value}'");

                ITrimProperty value = null;

                switch (update_field.DataType)
                {
                    case FieldDataTypes.Date:

                        if (string.IsNullOrEmpty(update_field.Value))
                        {
                            value = new TrimDateTime
                            {
                                IsClear = true,
                                IsTimeClear = true
                            };
                        }
                        else if (DateTime.TryParseExact(update_field.Value, "yyyy'-'MM'-'dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out var date_value))
                        {
                            value = new TrimDateTime
                            {
                                IsClear = false,
                                IsTimeClear = false,
                                DateTime = date_value
                            };
                        }
                        else
                        {
                            context.Logger.LogWarning($"Could not parse Date value '{update_field.Value}'");
                            continue;
                        }
                        break;
                    case FieldDataTypes.DateTime:

                        if (string.IsNullOrEmpty(update_field.Value))
                        {
                            value = new TrimDateTime
                            {
                                IsClear = true,
                                IsTimeClear = true,
                                DateTime = null
                            };
                        }
                        else if (DateTime.TryParseExact(update_field.Value, "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out var datetime_value))
                        {
                            value = new TrimDateTime
                            {
                                IsClear = false,
                                IsTimeClear = false,
                                DateTime = datetime_value
                            };
                        }
                        else
                        {
                            context.Logger.LogWarning($"Could not parse DateTime value '{update_field.Value}'");
                            continue;
                        }
                        break;
                    case FieldDataTypes.Decimal:

                        if (string.IsNullOrEmpty(update_field.Value))
                        {
                            value = new TrimProperty<decimal>
                            {
                                Value = null
                            };
                        }
                        else if (decimal.TryParse(update_field.Value, out var decimal_value))
                        {
                            value = new TrimProperty<decimal>
                            {
                                Value = decimal_value
                            };
                        }
                        else
                        {
                            context.Logger.LogWarning($"Could not parse Decimal value '{update_field.Value}'");
                            continue;
                        }
                        break;
                    case FieldDataTypes.Integer:

                        if (string.IsNullOrEmpty(update_field.Value))
                        {
                            value = new TrimProperty<int>
                            {
                                Value = null
                            };
                        }
                        else if (int.TryParse(update_field.Value, out var int_value))
                        {
                            value = new TrimProperty<int>
                            {
                                Value = int_value
                            };
                        }
                        else
                        {
                            context.Logger.LogWarning($"Could not parse Integer value '{update_field.Value}'");
                            continue;
                        }
                        break;
                    case FieldDataTypes.Long:
                        if (string.IsNullOrEmpty(update_field.Value))
                        {
                            value = new TrimProperty<long>
                            {
                                Value = null
                            };
                        }
                        else if (long.TryParse(update_field.Value, out var long_value))
                        {
                            value = new TrimProperty<long>
                            {
                                Value = long_value
                            };
                        }
                        else
                        {
                            context.Logger.LogWarning($"Could not parse Long value '{update_field.Value}'");
                            continue;
                        }
                        break;
                    // Every other data type is sent as text without checks, including a null
                    // value.
                    default:
                        value = new TrimStringProperty
                        {
                            Value = update_field.Value
                        };
                        break;
                }

                // Add throws on a name that appears twice in the list, which the outer handler
                // turns into a failed record.
                fields.Add(update_field.Name, value);
            }

            return fields;
        }

        /// <summary>
        /// Replaces a collection of placeholders in the specified query text with real values.
        /// </summary>
        /// <param name="context">Contains the connection details for the current process.</param>
        /// <param name="query_text">The query text containing one or more placeholders.</param>
        /// <param name="search_variables">A collection of search variables to replace placeholders in the query
        /// text.</param>
        /// <returns>The input text with all placeholders replace by actual values.</returns>
        private static string ReplaceQueryPlaceholders(IContext context, string query_text, IEnumerable<SearchVariable> search_variables)
        {
            context.Logger.LogInformation($"Replacing placeholders in query = '{query_text}'");

            // A placeholder is text between double angle brackets with no '>' inside; a null query
            // becomes an empty one.
            return Regex.Replace(query_text ?? string.Empty, "<<[^>]+>>", match => GetQueryPlaceholderValue(context, search_variables, match.Value));
        }

        /// <summary>
        /// Returns a real value for the specified placeholder text.
        /// </summary>
        /// <param name="context">Contains the connection details for the current process.</param>
        /// <param name="search_variables">A collection of search variables to replace placeholders in the query
        /// text.</param>
        /// <param name="placeholder_text">A placeholder to replace with a value.</param>
        /// <returns>The specified input text with the placeholder replaced by a value. If the specified placeholder text
        /// is not a valid placeholder then the placeholder text is unchanged.</returns>
        private static string GetQueryPlaceholderValue(IContext context, IEnumerable<SearchVariable> search_variables, string placeholder_text)
        {
            foreach (var search_variable in search_variables)
            {
                // Names match ignoring case, and the first variable with the name wins.
                if (string.Equals(placeholder_text, $"<<{search_variable.Name}>>", StringComparison.CurrentCultureIgnoreCase))
                {
                    return search_variable.GetFormattedValue();
                }
            }

            // A placeholder no search variable matches falls back to the context's own
            // placeholders.
            return context.ReplacePlaceholders(placeholder_text);
        }

        /// <summary>
        /// Writes the document fields for the specified record to an XML file.
        /// </summary>
        /// <param name="logger">The logging target.</param>
        /// <param name="record">Used to send document id and retreive record fields.</param>
        /// <param name="file_stream">The document fields will be written to the specified file stream.</param>
        private static void WriteDocumentFieldsToXml(ILogger logger, Record record, FileStream file_stream)
        {
            var xmlDocument = new SimpleXmlDocument(logger);
            var xmlRecordNode = xmlDocument.CreateDefaultDocumentNode("Record");
            xmlRecordNode.AppendChildNodeWithText("Uri", record.Uri.ToString());
            // Number and Container Uri and Number are read without null checks, unlike the
            // optional properties.
            xmlRecordNode.AppendChildNodeWithText("Number", record.Number.Value);
            xmlRecordNode.AppendChildNodeWithText("LongNumber", record.LongNumber?.Value);
            xmlRecordNode.AppendChildNodeWithText("RevisionNumber", record.RevisionNumber?.Value.ToString());
            xmlRecordNode.AppendChildNodeWithText("Title", record.Title?.Value);
            xmlRecordNode.AppendChildNodeWithText("DocumentSize", record.DocumentSize?.Value.ToString());
            xmlRecordNode.AppendChildNodeWithText("EditState", record.EditState?.Value.ToString());
            xmlRecordNode.AppendChildNodeWithText("Extension", record.Extension?.Value);

            if (record.Container != null)
            {
                var xmlContainerNode = xmlRecordNode.AppendChildNode("Container");
                xmlContainerNode.AppendChildNodeWithText("Uri", record.Container.Uri.ToString());
                xmlContainerNode.AppendChildNodeWithText("Number", record.Container.Number.Value);
                xmlContainerNode.AppendChildNodeWithText("LongNumber", record.Container.LongNumber?.Value);
                xmlContainerNode.AppendChildNodeWithText("Title", record.Container.Title?.Value);
            }

            // The Fields element is always written, empty when the record has none, so readers can
            // rely on it.
            var xmlFieldsNode = xmlRecordNode.AppendChildNode("Fields");
            if (record.Fields != null)
            {
                foreach (var field in record.Fields)
                {
                    var xmlFieldNode = xmlFieldsNode.AppendChildNode("Field");
                    xmlFieldNode.AppendChildNodeWithText("Name", field.Key);
                    xmlFieldNode.AppendChildNodeWithText("Value", field.Value.StringValue);
                }
            }

            // Leaves the file stream open so the caller's using block still owns it and can mark
            // it for delete.
            using (var stream_writer = new StreamWriter(file_stream, Encoding.UTF8, DEFAULT_BUFFER_SIZE, true))
            {
                xmlDocument.Save(stream_writer, true);
            }
        }
    }
}
