/*
 * Searches the Objective server for documents and passes each result to an import handler until a
 * download limit is reached. SearchDocumentsAsync builds the search request: it substitutes search
 * variable values into the text and metadata queries and runs the before-search modifiers first.
 * ImportDocumentsAsync calls SearchDocumentsAsync and reads the results in pages of
 * SEARCH_RESULT_PAGE_SIZE through a SearchResultFetcher. It records each failed document in the
 * shared problem id set so that later runs skip it. The after-search modifiers run only when every
 * result was downloaded, skipped or counted as failed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Xml.Serialization;
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Search;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Sdk.Service.XmlSerialisation;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client.Exceptions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Shared.Core.IO.Windows;

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    internal class BulkDocumentImporter
    {
        // Default page size to use against Objective Web Server
        private const int SEARCH_RESULT_PAGE_SIZE = 50;

        private readonly IContext _context;
        private readonly ObjectiveClient _client;

        /// <summary>
        /// Caps successful downloads only, because only the downloaded counter is compared against
        /// it; skipped and failed documents do not use up this allowance.
        /// </summary>
        public int ImportDocumentLimit { get; set; } = 50;

        /// <summary>
        /// Sent to the server as numResults, so it limits how many results a search can return.
        /// </summary>
        public int SearchResultLimit { get; set; } = 1000;

        /// <summary>
        /// Tied to SearchResultLimit, so an import stops once the cached problem ids could fill a
        /// whole result set.
        /// </summary>
        public int ProblemDocumentLimit { get { return SearchResultLimit; } }

        /// <summary>
        /// A value of zero or less turns off the consecutive-failure abort, because the check also
        /// requires the limit to be above zero.
        /// </summary>
        public int ConsecutiveErrorLimit { get; set; } = 3;

        public BulkDocumentImporter(IContext context, ObjectiveClient client)
        {
            _context = context;
            _client = client;
        }

        /// <summary>
        /// Returns the client task directly, so any exception from query parsing is thrown to the
        /// caller synchronously, before a task exists.
        /// </summary>
        public Task<searchResult> SearchDocumentsAsync(string text_query, string metadata_query, IEnumerable<SearchVariable> search_variables)
        {
            var columnReplacer = new PlaceholderReplacer(_context, search_variables);

            // The server receives these as a single comma-joined string.
            var searchAttributes = new List<string>
            {
                "name",
                "idObject",
                "idVersionCurrent",
                "typeFileVersCurr",
                "numBytesFile",
            };

            var searchRequest = new searchRequest
            {
                searchInput = new searchRequestSearchInput()
            };

            var searchInfo = new searchRequestSearchInputSearchInfo
            {
                objectTypes = new string[] { "document" },
                attributes = string.Join(",", searchAttributes),
                numResults = SearchResultLimit,
                numResultsSpecified = true,
            };

            searchRequest.searchInput.searchInfo = searchInfo;

            _context.Logger.LogDebug("Applying before search modifiers to search variables");
            // Modifiers run before either query is substituted, so the substituted text reflects
            // any values the modifiers set.
            search_variables.ToList().ForEach(i => i.ApplyModifier(_context, ModifierTypes.BeforeSearch));

            if (!string.IsNullOrEmpty(text_query))
            {
                text_query = columnReplacer.Replace(text_query);
                _context.Logger.LogInformation("Setting text query = " + text_query);
                searchInfo.textQuery = text_query;
            }

            if (!string.IsNullOrEmpty(metadata_query))
            {
                metadata_query = columnReplacer.Replace(metadata_query);

                _context.Logger.LogInformation("Parsing metadata query = " + metadata_query);
                searchInfo.metadataQuery = MetadataQueryParser.Parse(metadata_query);
            }

            return _client.SearchObjectsAsync(searchRequest);
        }

        public async Task<ActionResult> ImportDocumentsAsync(
            string text_query,
            string metadata_query,
            IProblemDocumentIds problem_document_ids,
            IEnumerable<SearchVariable> search_variables,
            IDocumentImportHandler document_handler)
        {
            // The maximum of 100 is only a starting value; it is replaced once the result count is
            // known.
            using (var progress_item = _context.ProgressItems.CreateItem($"Importing from Objective", "Search for documents", 100, minimum_advance_time_milliseconds: 0))
            {
                var search_result = await SearchDocumentsAsync(text_query, metadata_query, search_variables).ConfigureAwait(continueOnCapturedContext: false);

                int number_of_documents_to_process = 0;
                int number_of_documents_downloaded = 0;
                int number_of_documents_to_skip = 0;
                int number_of_documents_with_download_errors = 0;

                // Limit the number of documents to process to the import count limit
                number_of_documents_to_process = Math.Min(ImportDocumentLimit, search_result.numberOfResults);

                // The value is the smaller of ImportDocumentLimit and the result count, plus one.
                // With a limit of 50 and 12 results it is 13.
                progress_item.StatusMax = number_of_documents_to_process + 1;

                if (search_result.numberOfResults > 0)
                {
                    // The fetcher reads pages from the server-side result set identified by
                    // resultId.
                    var search_result_fetcher = new SearchResultFetcher(_client, search_result.resultId);

                    // Fetch the first N records to process records in pages
                    var search_result_page = await search_result_fetcher.GetRangeAsync(new ItemRange(0, SEARCH_RESULT_PAGE_SIZE - 1), false).ConfigureAwait(false);

                    try
                    {
                        int number_of_consecutive_document_errors = 0;

                        // Each pass handles one page. The loop ends when the problem id cache is
                        // full, the download limit is reached, or a fetched page comes back empty.
                        while (true)
                        {
                            // Exit early if too many problem documents are cached
                            if (problem_document_ids.Count >= ProblemDocumentLimit)
                            {
                                _context.Logger.LogWarning("Too many problem document ids cached, aborting import");
                                break;
                            }

                            bool more_items = false;

                            // Create a queue with the ordered records from the search result
                            var queued_document_infos = new Queue<ObjectInfo>(search_result_page.Items);

                            // One-based position of the next document, used only in progress text.
                            int current_result_number = search_result_page.ItemRange.Start + 1;

                            var page_range_display = $"{search_result_page.ItemRange.Start + 1}-{search_result_page.ItemRange.End + 1}";

                            _context.Logger.LogInformation($"Processing search results {page_range_display} of {search_result_page.SearchResultCount}");

                            // This inner loop empties the current page's queue, stopping early
                            // once ImportDocumentLimit documents have been downloaded.
                            while (number_of_documents_downloaded < ImportDocumentLimit && queued_document_infos.Any())
                            {
                                progress_item.Update($"Processing document {current_result_number} of {search_result_page.ItemRange.End + 1}", number_of_documents_downloaded);

                                var document_info = queued_document_infos.Dequeue();

                                // Cancellation is checked between documents, after the dequeue, so
                                // the dequeued document is left unprocessed. Returning here skips
                                // the after-search modifiers, but the finally block still runs.
                                if (progress_item.UserCancelled)
                                {
                                    _context.Logger.LogInformation("User cancelled import documents");
                                    progress_item.Complete("Import documents cancelled");
                                    return ActionResult.UserCancelled;
                                }

                                // Skipped ids still count towards total_documents_processed, but
                                // they bypass the consecutive-error check and do not change
                                // current_result_number.
                                if (problem_document_ids.Contains(document_info.Id))
                                {
                                    _context.Logger.LogInformation($"Skipping problem document id {document_info.Id}");
                                    number_of_documents_to_skip++;
                                    continue;
                                }
                                using (var download_progress_item = _context.ProgressItems.CreateItem($"Downloading document {document_info.Id}"))
                                {
                                    try
                                    {
                                        var progress = new System.Progress<int>(v =>
                                        {
                                            download_progress_item.Update("", v);
                                        });

                                        // No cancellation token is passed, so a download in
                                        // progress runs to completion; cancellation only takes
                                        // effect through UserCancelled at the next document.
                                        await document_handler.ExecuteAsync(document_info, progress, default).ConfigureAwait(continueOnCapturedContext: false);

                                        download_progress_item.Complete("Download document completed");
                                        number_of_documents_downloaded++;

                                        // Reset the consecutive error count on success
                                        number_of_consecutive_document_errors = 0;
                                    }
                                    catch (Exception ex)
                                    {
                                        _context.Logger.LogWarning(ex, ex.ToString());
                                        download_progress_item.Complete("Download document failed");

                                        // Save the problem document id so we don't keep trying to download it again
                                        problem_document_ids.Add(document_info.Id);

                                        // Keep count for aborting early if configured to do so
                                        number_of_consecutive_document_errors++;
                                        number_of_documents_with_download_errors++;
                                    }
                                }

                                // With a limit of 3, the sequence fail, fail, success, fail, fail,
                                // fail returns Error on the sixth document, because the success
                                // resets the count to zero.
                                if ((number_of_consecutive_document_errors >= ConsecutiveErrorLimit) && ConsecutiveErrorLimit > 0)
                                {
                                    _context.Logger.LogWarning("Too many consecutive documents failed to download");
                                    progress_item.Complete("Too many download errors");
                                    return ActionResult.Error;
                                }

                                current_result_number++;
                            }

                            // Fetch next page if necessary and continue as required
                            if (number_of_documents_downloaded < ImportDocumentLimit && search_result_page.HasMoreItems)
                            {
                                _context.Logger.LogInformation("Fetching next block of search results");
                                // Pages are contiguous: after a page covering 0-49, start is 50
                                // and end is 99.
                                var start = search_result_page.ItemRange.End + 1;

                                var end = start + SEARCH_RESULT_PAGE_SIZE - 1;

                                search_result_page = await search_result_fetcher.GetRangeAsync(new ItemRange(start, end), false).ConfigureAwait(false);

                                // If this branch is not taken, more_items stays false. That
                                // happens when the limit is reached or the server reports no
                                // further items, and the outer loop then ends.
                                more_items = search_result_page.Items.Any();
                            }

                            if (!more_items)
                            {
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // The fetcher is called with a zero range and the flag set to true on
                        // every exit path from the try, including the cancel and error returns and
                        // thrown exceptions.
                        await search_result_fetcher.GetRangeAsync(new ItemRange(0, 0), true).ConfigureAwait(true);
                    }
                }
                else
                {
                    _context.Logger.LogInformation($"No results found");
                }

                // If we stopped processing records before the end of the search results we can't update the variables/subset
                var total_documents_processed = number_of_documents_downloaded + number_of_documents_to_skip + number_of_documents_with_download_errors;

                _context.Logger.LogDebug($"Total documents processed = {total_documents_processed}");

                // Example: 30 results of which 25 downloaded, 3 skipped and 2 failed gives 30, so
                // the modifiers run. With 120 results and a limit of 50, processing stops early
                // and the variables are left unchanged.
                if (total_documents_processed == search_result.numberOfResults)
                {
                    _context.Logger.LogInformation($"Applying after search modifiers to search variables");
                    search_variables.ToList().ForEach(i => i.ApplyModifier(_context, ModifierTypes.AfterSearch));
                }
                else
                {
                    _context.Logger.LogInformation($"Not updating search variables as more documents might be available");
                }

                progress_item.Complete("Download completed");

                return ActionResult.Success;
            }
        }
    }
}
