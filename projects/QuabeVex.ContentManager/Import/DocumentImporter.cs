/*
 * Imports records from a Content Manager server into a local folder, one search page per call.
 * ImportDocumentsAsync runs the before-search modifiers on the search variables and puts their
 * formatted values into the <<name>> placeholders of the query text. It then searches one page and
 * hands each result to ImportDocumentSearchResultAsync. That method downloads the document, can
 * check the record out and update its fields, fetches its metadata again and writes it to an XML
 * file beside the document. The loop stops on user cancel or after three failed downloads in a
 * row, and the after-search modifiers run only once the server reports no further items.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Data;
using IXVEVO.GARROLOR.ServiceModel;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
    /// <summary>
    /// Serializable search variable whose formatted value replaces a matching &lt;&lt;Name&gt;&gt;
    /// placeholder in the import query; the DataMember orders fix the serialized member order.
    /// </summary>
    [DataContract]
    public class SearchVariable
    {
        [DataMember(Order = 1)]
        public string Name { get; set; }

        [DataMember(Order = 2)]
        public VariableDataTypes DataType { get; set; }

        [DataMember(Order = 3)]
        public string Value { get; set; }

        [DataMember(Order = 4)]
        public string Minimum { get; set; }

        [DataMember(Order = 5)]
        public string Maximum { get; set; }

        [DataMember(Order = 6)]
        public string BeforeSearchModifier { get; set; }

        [DataMember(Order = 7)]
        public string AfterSearchModifier { get; set; }

        [DataMember(Order = 8)]
        public bool SaveOnCompletion { get; set; }

        /// <summary>
        /// Every property is a string, an enum or a bool, so this shallow copy shares nothing
        /// mutable with the original.
        /// </summary>
        public SearchVariable Clone()
        {
            return (SearchVariable)MemberwiseClone();
        }
    }

    /// <summary>
    /// One field to set on each imported record; ImportDocumentSearchResultAsync parses Value
    /// according to DataType, and an empty Value clears the field.
    /// </summary>
    [DataContract]
    public class UpdateField
    {
        [DataMember(Order = 1)]
        public string Name { get; set; }

        [DataMember(Order = 2)]
        public FieldDataTypes DataType { get; set; }

        [DataMember(Order = 3)]
        public string Value { get; set; }
    }

    internal static class DocumentImporter
    {
        /// <summary>
        /// Used as the buffer size for the document stream, the XML file stream and the XML
        /// StreamWriter.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 4096;

        /// <summary>
        /// Only what the page loop needs: Number to download the document, and Uri, RevisionNumber
        /// and Extension to name the local file.
        /// </summary>
        private static readonly PropertyIds[] SEARCH_RESULT_PROPERTIES =
        {
            PropertyIds.Uri,
            PropertyIds.Number,
            PropertyIds.RevisionNumber,
            PropertyIds.Extension
        };

        /// <summary>
        /// Base property set fetched after download; RecordImportOptions.ReturnFields are appended
        /// to it, and WriteDocumentFieldsToXml writes these values as fixed elements.
        /// </summary>
        private static readonly PropertyIds[] IMPORT_RECORD_PROPERTIES =
        {
            PropertyIds.Uri,
            PropertyIds.Number,
            PropertyIds.LongNumber,
            PropertyIds.RevisionNumber,
            PropertyIds.Title,
            PropertyIds.DocumentSize,
            PropertyIds.DocumentStatus,
            PropertyIds.Extension
        };

        /// <summary>
        /// Modifies the variables in place, then formats them into the query. The modifiers must
        /// run first so GetFormattedValue sees the adjusted values.
        /// </summary>
        public static BulkImportQuery ApplyBeforeSearchModifiersAndBuildQuery(IContext context, IEnumerable<SearchVariable> search_variables, string query_text)
        {
            context.LogDebugMessage(LogLevel.RecordTrace, "Applying before search modifiers to search variables");
            search_variables.ToList().ForEach(i => i.ApplyModifier(context, ModifierTypes.BeforeSearch));

            return new BulkImportQuery(ReplaceQueryPlaceholders(context, query_text, search_variables));
        }

        /// <summary>
        /// Returns a single page beginning at offset start, sorted by CurrentPosition; paging
        /// across calls is left to the caller.
        /// </summary>
        public static async Task<RecordsResponse> SearchForImportDocumentsAsync(IContext context, TrimClientHelper client, BulkImportQuery import_query, int start, int page_size)
        {
            context.LogDebugMessage(LogLevel.Information, $"Searching records: Query='{import_query.Query}' Start={start} PageSize={page_size}");

            var response = await client.SearchRecordsAsync(
                query: import_query.Query,
                properties: SEARCH_RESULT_PROPERTIES,
                sort_by: PropertyIds.CurrentPosition,
                start: start,
                page_size: page_size).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Processes only the page beginning at start. Returns Failed after three download failures
        /// in a row and Cancelled if the user stops it. In every other case it returns Success,
        /// including when the page is empty.
        /// </summary>
        public static async Task<ActionResult> ImportDocumentsAsync(IContext context, TrimClientHelper client, string target_folder, string text_query, int start, int page_size, IEnumerable<SearchVariable> search_variables, RecordImportOptions record_options)
        {
            // The item is created with a range of 100 as a placeholder; StatusMax is reset once
            // the page size is known, and the using block disposes it on every return path.
            using (var progress_item = context.ProgressItems.CreateItem("Importing from QuabeVex Content Manager", "Search for records", 100, 0, context.OwnerWindow))
            {
                BulkImportQuery import_query = ApplyBeforeSearchModifiersAndBuildQuery(context, search_variables, text_query);
                var search_response = await SearchForImportDocumentsAsync(context, client, import_query, start, page_size).ConfigureAwait(false);

                if (search_response.Results.Any())
                {
                    context.LogDebugMessage(LogLevel.Information, $"Page result count = {search_response.Results.Count}, has more items = {search_response.HasMoreItems}");
                    // One more than the result count, so the last in-loop update (count) leaves a
                    // step for Complete; with 5 results StatusMax is 6 and the loop reaches 5.
                    progress_item.StatusMax = search_response.Results.Count + 1;

                    int download_errors = 0;
                    int result_index = 0;
                    // Failures must be consecutive because a success resets the counter: fail,
                    // fail, success, fail gives 1, 2, 0, 1 and the loop goes on.
                    while (result_index < search_response.Results.Count && download_errors < 3 && !progress_item.UserCancelled)
                    {
                        progress_item.Update($"Downloading record {result_index + 1} of {search_response.Results.Count}", result_index + 1);
                        var ret = await ImportDocumentSearchResultAsync(context, target_folder, record_options, client, search_response.Results[result_index]).ConfigureAwait(false);
                        download_errors = ret ? 0 : download_errors + 1;
                        result_index++;
                    }

                    // Checked before cancellation, so if both happen on the same iteration the
                    // result is Failed.
                    if (download_errors >= 3)
                    {
                        context.LogDebugMessage(LogLevel.Information, "Failed to download several documents");
                        progress_item.Complete("Import documents failed");
                        return ActionResult.Failed;
                    }

                    if (progress_item.UserCancelled)
                    {
                        context.LogDebugMessage(LogLevel.Information, "User cancelled import documents");
                        progress_item.Complete("Import documents cancelled");
                        return ActionResult.Cancelled;
                    }
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Information, "No results found");
                }

                // Reached only when the page was neither failed nor cancelled. After-search
                // modifiers run only on the last page, which includes an empty result set, so
                // variables are not advanced while records may remain.
                if (search_response.HasMoreItems == false)
                {
                    context.LogDebugMessage(LogLevel.Information, "Applying after search modifiers to search variables");
                    search_variables.ToList().ForEach(i => i.ApplyModifier(context, ModifierTypes.AfterSearch));
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Information, "Not updating search variables as more records might be available");
                }

                progress_item.Complete("Download completed");
                return ActionResult.Success;
            }
        }

#pragma warning disable 1998

        /// <summary>
        /// Returns true only if the download, the optional checkout or field update, the metadata
        /// fetch and the XML write all succeed. Once the document stream exists, any failure marks
        /// it for deletion on close, so no partial import is left behind.
        /// </summary>
        private static async Task<bool> ImportDocumentSearchResultAsync(IContext context, string target_folder, RecordImportOptions record_options, TrimClientHelper client, Record record)
        {
            context.LogDebugMessage(LogLevel.Information, $"Found record: Number='{record.Number}' Uri='{record.Uri}' RevisionNumber='{record.RevisionNumber}' Title='{record.Title}'");

            try
            {
                // Uri 42, revision 3 and extension "pdf" give "42_v3.pdf". If RevisionNumber or
                // Extension is missing, the exception goes to the outer catch and the record
                // counts as failed.
                string file_path = Path.Combine(target_folder, $"{record.Uri}_v{record.RevisionNumber.Value}.{record.Extension.Value}");
                file_path = FileSystemUtil.GenerateVersionedFilePath(file_path);

                context.LogDebugMessage(LogLevel.Information, $"Creating file stream '{file_path}'");
                // CreateNew makes opening fail if the path already exists; that exception and any
                // other raised before the stream is open go to the outer catch. FileShare.None
                // keeps the file exclusive while it is written.
                using (var doc_file = new FileStream(file_path, System.IO.FileMode.CreateNew, FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData | FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes | FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes | FileSystemRights.Delete | FileSystemRights.ReadPermissions, FileShare.None, DEFAULT_BUFFER_SIZE, FileOptions.None))
                {
                    // Stays false until the XML sidecar is written; the finally below deletes the
                    // document whenever it is still false.
                    bool success = false;

                    try
                    {
                        // The document is addressed by its record number and streamed straight
                        // into the new local file.
                        await client.DownloadRecordAsync((string)record.Number, doc_file).ConfigureAwait(false);

                        if (record_options.Checkout || record_options.UpdateFields.Any())
                        {
                            // A separate Record carries only the identity (Uri and Number) plus
                            // the requested changes, instead of resending the record returned by
                            // the search.
                            var update = new Record
                            {
                                Uri = record.Uri,
                                Number = record.Number,
                                Fields = new FieldDictionary()
                            };

                            if (record_options.Checkout)
                            {
                                context.LogDebugMessage(LogLevel.Information, $"Enabling Checkout: Comments='{record_options.CheckoutComments}'");
                                update.Checkout = new Checkout
                                {
                                    Comments = record_options.CheckoutComments
                                };
                            }

                            foreach (var item in record_options.UpdateFields)
                            {
                                context.LogDebugMessage(LogLevel.Information, $"Updating field: Name='{item.Name}' DataType='{item.DataType}' Value='{item.Value}'");
                                ITrimProperty property = null;

                                // An empty value clears the field. A value that fails to parse is
                                // logged and skipped with continue, which jumps to the next update
                                // field, not merely out of the switch. The remaining fields are
                                // still sent.
                                switch (item.DataType)
                                {
                                    case FieldDataTypes.Date:
                                        if (string.IsNullOrEmpty(item.Value))
                                        {
                                            property = new TrimDateTime
                                            {
                                                IsClear = true,
                                                IsTimeClear = true
                                            };
                                        }
                                        else
                                        {
                                            // Needs exactly a four-digit year, two-digit month and
                                            // two-digit day joined by dashes, parsed with the
                                            // invariant culture; the time part stays marked as
                                            // cleared.
                                            if (DateTime.TryParseExact(item.Value, "yyyy'-'MM'-'dd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTime value))
                                            {
                                                property = new TrimDateTime
                                                {
                                                    IsClear = false,
                                                    IsTimeClear = true,
                                                    DateTime = value
                                                };
                                            }
                                            else
                                            {
                                                context.LogDebugMessage(LogLevel.Error, $"Could not parse Date value '{item.Value}'");
                                                // Skips the Fields.Add below, so the unparseable
                                                // field is left out of the update rather than
                                                // cleared.
                                                continue;
                                            }
                                        }
                                        break;
                                    case FieldDataTypes.DateTime:
                                        if (string.IsNullOrEmpty(item.Value))
                                        {
                                            property = new TrimDateTime
                                            {
                                                IsClear = true,
                                                IsTimeClear = true,
                                                DateTime = null
                                            };
                                        }
                                        else
                                        {
                                            // Requires a trailing UTC offset such as +10:00;
                                            // because of that offset, the parsed value is adjusted
                                            // to local time.
                                            if (DateTime.TryParseExact(item.Value, "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTime value))
                                            {
                                                property = new TrimDateTime
                                                {
                                                    IsClear = false,
                                                    IsTimeClear = false,
                                                    DateTime = value
                                                };
                                            }
                                            else
                                            {
                                                context.LogDebugMessage(LogLevel.Error, $"Could not parse DateTime value '{item.Value}'");
                                                continue;
                                            }
                                        }
                                        break;
                                    case FieldDataTypes.Decimal:
                                        if (string.IsNullOrEmpty(item.Value))
                                        {
                                            property = new TrimProperty<decimal>
                                            {
                                                Value = null
                                            };
                                        }
                                        else
                                        {
                                            // Without a format provider this parses with the
                                            // current culture, so the decimal separator follows
                                            // the machine settings, unlike the invariant-culture
                                            // date formats.
                                            if (decimal.TryParse(item.Value, out decimal value))
                                            {
                                                property = new TrimProperty<decimal>
                                                {
                                                    Value = value
                                                };
                                            }
                                            else
                                            {
                                                context.LogDebugMessage(LogLevel.Error, $"Could not parse Decimal value '{item.Value}'");
                                                continue;
                                            }
                                        }
                                        break;
                                    case FieldDataTypes.Integer:
                                        if (string.IsNullOrEmpty(item.Value))
                                        {
                                            property = new TrimProperty<int>
                                            {
                                                Value = null
                                            };
                                        }
                                        else
                                        {
                                            // Values outside the Int32 range make TryParse return
                                            // false, so they are logged and skipped like any other
                                            // malformed text.
                                            if (int.TryParse(item.Value, out int value))
                                            {
                                                property = new TrimProperty<int>
                                                {
                                                    Value = value
                                                };
                                            }
                                            else
                                            {
                                                context.LogDebugMessage(LogLevel.Error, $"Could not parse Integer value '{item.Value}'");
                                                continue;
                                            }
                                        }
                                        break;
                                    case FieldDataTypes.Long:
                                        if (string.IsNullOrEmpty(item.Value))
                                        {
                                            property = new TrimProperty<long>
                                            {
                                                Value = null
                                            };
                                        }
                                        else
                                        {
                                            if (long.TryParse(item.Value, out long value))
                                            {
                                                property = new TrimProperty<long>
                                                {
                                                    Value = value
                                                };
                                            }
                                            else
                                            {
                                                context.LogDebugMessage(LogLevel.Error, $"Could not parse Long value '{item.Value}'");
                                                continue;
                                            }
                                        }
                                        break;
                                    // Any other data type is sent as text unchanged, including a
                                    // null or empty value.
                                    default:
                                        property = new TrimStringProperty
                                        {
                                            Value = item.Value
                                        };
                                        break;
                                }

                                update.Fields.Add(item.Name, property);
                            }

                            context.LogDebugMessage(LogLevel.Information, "Updating record metadata");
                            var update_response = await client.PostRecordAsync(update).ConfigureAwait(false);
                            // Returning here leaves success false, so the outer finally deletes
                            // the downloaded document even though the file was written.
                            if (update_response.UpdateErrorResults?.Any() == true)
                            {
                                context.LogDebugMessage(LogLevel.Error, "Update record failed");

                                update_response.UpdateErrorResults.ForEach(e => context.LogDebugMessage(LogLevel.Error, $"[{e.ErrorCode}] {e.Message}"));
                                return false;
                            }
                        }

                        // *** Record properties ***

                        var record_properties = TrimClientHelper.ConvertPropertyIdsToNames(IMPORT_RECORD_PROPERTIES).ToList();
                        // Distinct uses ordinal string equality, so a return field spelled the
                        // same as a base property is requested only once.
                        if (record_options.ReturnFields != null)
                        {
                            record_properties.AddRange(record_options.ReturnFields);
                            record_properties = record_properties.Distinct().ToList();
                        }

                        context.LogDebugMessage(LogLevel.Information, "Fetching record metadata");
                        // The local record is replaced by the fetched one, which holds the full
                        // property set and any requested fields. If Results is empty, First throws
                        // and the record counts as failed.
                        var record_response = await client.GetRecordAsync(record.Uri.ToString(), record_properties, null, "Both").ConfigureAwait(false);
                        record = record_response.Results.First();

                        // *** Document metadata XML ***

                        string doc_meta_file_path = Path.ChangeExtension(file_path, ".xml");
                        // ChangeExtension returns the same path when the document already ends in
                        // ".xml", so the suffix is appended instead: "42_v3.xml" becomes
                        // "42_v3.xml.xml".
                        if (string.Equals(doc_meta_file_path, file_path, StringComparison.OrdinalIgnoreCase))
                        {
                            doc_meta_file_path = file_path + ".xml";
                        }

                        // FileMode.Create overwrites an existing sidecar, unlike the CreateNew
                        // used for the document.
                        using (var meta_file = new FileStream(doc_meta_file_path, FileMode.Create, FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData | FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes | FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes | FileSystemRights.Delete | FileSystemRights.ReadPermissions, FileShare.None, DEFAULT_BUFFER_SIZE, FileOptions.None))
                        {
                            // A failed XML write marks only the sidecar for deletion here; success
                            // stays false, so the outer finally then deletes the document as well.
                            try
                            {
                                context.LogDebugMessage(LogLevel.Information, $"Writing document metadata to XML '{doc_meta_file_path}'");
                                WriteDocumentFieldsToXml(context, record, meta_file);
                                success = true;
                            }
                            catch (Exception ex)
                            {
                                context.LogException(LogLevel.Error, ex);
                                success = false;
                            }
                            finally
                            {
                                if (!success)
                                {
                                    FileSystemUtil.SetStreamToBeDeletedOnClose(context, meta_file);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        context.LogException(LogLevel.Error, ex);
                        success = false;
                    }
                    finally
                    {
                        if (!success)
                        {
                            FileSystemUtil.SetStreamToBeDeletedOnClose(context, doc_file);
                        }
                    }

                    // Both streams close at the end of their using blocks, and only then does the
                    // delete-on-close marking take effect.
                    return success;
                }
            }
            catch (Exception ex)
            {
                // Covers failures before the document stream exists, such as building the path or
                // creating the file, so there is nothing to delete.
                context.LogException(LogLevel.Error, ex);
                return false;
            }
        }
#pragma warning restore 1998

        /// <summary>
        /// The pattern matches "&lt;&lt;", then one or more characters other than "&gt;", then
        /// "&gt;&gt;". Each match is replaced on its own, so "number:&lt;&lt;LastNo&gt;&gt;"
        /// becomes "number:" followed by the formatted value of the variable named LastNo.
        /// </summary>
        private static string ReplaceQueryPlaceholders(IContext context, string query_text, IEnumerable<SearchVariable> search_variables)
        {
            context.LogDebugMessage(LogLevel.Information, $"Replacing placeholders in query = '{query_text}'");

            return Regex.Replace(query_text.NonNull(), "<<[^>]+>>", match => GetQueryPlaceholderValue(context, search_variables, match.Value));
        }

        /// <summary>
        /// The first variable whose name matches under a case-insensitive current-culture
        /// comparison wins. If no variable matches, the full text including the brackets is passed
        /// on to the context's own placeholder replacement.
        /// </summary>
        private static string GetQueryPlaceholderValue(IContext context, IEnumerable<SearchVariable> search_variables, string placeholder_text)
        {
            foreach (var search_variable in search_variables)
            {
                if (string.Equals(placeholder_text, $"<<{search_variable.Name}>>", StringComparison.CurrentCultureIgnoreCase))
                {
                    return search_variable.GetFormattedValue();
                }
            }

            return context.ReplacePlaceholders(placeholder_text);
        }

        /// <summary>
        /// Writes a Record element holding the fixed properties in a set order, then a Fields
        /// element with one Name and Value pair per returned field. Number is read without a null
        /// check, unlike the optional properties after it.
        /// </summary>
        internal static void WriteDocumentFieldsToXml(IContext context, Record record, FileStream file_stream)
        {
            var doc = new SimpleXmlDocument(context);
            var root = doc.CreateDefaultDocumentNode("Record");

            root.AppendChildNodeWithText("Uri", record.Uri.ToString());
            root.AppendChildNodeWithText("Number", record.Number.Value);
            root.AppendChildNodeWithText("LongNumber", record.LongNumber?.Value);
            root.AppendChildNodeWithText("RevisionNumber", record.RevisionNumber?.Value.ToString());
            root.AppendChildNodeWithText("Title", record.Title?.Value);
            root.AppendChildNodeWithText("DocumentSize", record.DocumentSize?.Value.ToString());
            root.AppendChildNodeWithText("DocumentStatus", record.DocumentStatus?.Value);
            root.AppendChildNodeWithText("Extension", record.Extension?.Value);

            var fields = root.AppendChildNode("Fields");
            // Each field is written through its StringValue, so every field type appears as text.
            foreach (var field in record.Fields.NonNull())
            {
                var node = fields.AppendChildNode("Field");
                node.AppendChildNodeWithText("Name", field.Key);
                node.AppendChildNodeWithText("Value", field.Value.StringValue);
            }

            // leaveOpen is true so the FileStream stays owned by the caller, which may still mark
            // it for deletion after this returns. Encoding.UTF8 writes a byte order mark.
            using (var writer = new StreamWriter(file_stream, Encoding.UTF8, DEFAULT_BUFFER_SIZE, true))
            {
                doc.Save(writer);
            }
        }
    }
}
