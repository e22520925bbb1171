/*
 * Builds an advanced search over the root document type from a text query and a metadata query,
 * then hands each hit to a document handler until ImportDocumentLimit documents have succeeded.
 * ImportDocumentsAsync drives the flow: it builds the request, pulls pages from
 * SearchDocumentsAsync, skips ids already in the problem set and adds the ids of failed documents
 * to it. It aborts when that set reaches ProblemDocumentLimit or when ConsecutiveErrorLimit
 * failures happen in a row. After-search modifiers run only when the completed, skipped and failed
 * counts add up to the reported total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    internal class BulkDocumentImporter
    {
        /// <summary>
        /// Number of hits requested per page from AdvancedSearch; the cap on the whole search is
        /// SearchResultLimit.
        /// </summary>
        const int SEARCH_RESULT_PAGE_SIZE = 50;

        readonly IContext _context;
        readonly EcmHttpClient _client;

        /// <summary>
        /// Counts only successful handler calls across all pages; skipped and failed documents do
        /// not use it up.
        /// </summary>
        public int ImportDocumentLimit { get; set; } = 50;
        /// <summary>
        /// Used both as the request's maximum result count and as the cap on cached problem ids.
        /// </summary>
        public int SearchResultLimit { get; set; } = 1000;
        /// <summary>
        /// A value of zero or less turns the consecutive-failure check off, because that check also
        /// requires the limit to be above zero.
        /// </summary>
        public int ConsecutiveErrorLimit { get; set; } = 3;

        public BulkDocumentImporter(IContext context, EcmHttpClient client)
        {
            _context = context;
            _client = client;
        }

        /// <summary>
        /// How large the queue of problem document ids grows before the import gives up.
        /// </summary>
        public int ProblemDocumentLimit => SearchResultLimit;

        /// <summary>
        /// Runs the before-search modifiers and then builds the placeholder replacer. An empty
        /// query is left off the request, so with both queries empty only the type, the expanded
        /// field and the maximum result count are set.
        /// </summary>
        public async Task<RequestSearchDetails> BuildSearchRequestAsync(string text_query, string metadata_query, IEnumerable<SearchVariable> search_variables)
        {
            _context.Logger.LogDebug("Applying before search modifiers to search variables");
            search_variables.ToList().ForEach(i => i.ApplyModifier(_context, ModifierTypes.BeforeSearch));

            var placeholder_replacer = new PlaceholderReplacer(_context, search_variables);

            var root_doc = await TypeDefinitions.GetRootDocumentTypeDefinition(_client).ConfigureAwait(false);
            var builder = new AdvancedSearchRequestBuilder(_context.Logger, _client)
                .SetObjectTypes(new[] { root_doc })
                .SetExpandFields(new[] { "LatestOpenableVersion" })
                .SetMaxResults(SearchResultLimit);

            if (!string.IsNullOrEmpty(text_query))
            {
                text_query = placeholder_replacer.Replace(text_query);
                builder.SetContentQuery(text_query);
            }
            if (!string.IsNullOrEmpty(metadata_query))
            {
                metadata_query = placeholder_replacer.Replace(metadata_query);
                builder.SetMetadataQuery(metadata_query);
            }

            return await builder.BuildAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The result of a document search that includes the paging information.
        /// </summary>
        public async IAsyncEnumerable<SearchDocumentsResult> SearchDocumentsAsync(RequestSearchDetails search_request)
        {
            // Yields one result per page and tracks each page's absolute position; current_index
            // carries the running offset across pages.
            var items = _client.AdvancedSearch(search_request, SEARCH_RESULT_PAGE_SIZE);
            long current_index = 0;
            await foreach (var page in items.ConfigureAwait(false))
            {
                // A null Hits collection becomes an empty array, and the explicit cast throws
                // InvalidCastException for a hit of any other type.
                var ecm_results = page.Content.Hits?.Select(hit => (ResponseEDocument)hit.Result);
                var results_array = ecm_results?.ToArray() ?? Array.Empty<ResponseEDocument>();

                // At this point the current_index is the very first items index in the results of this page.
                var range = PageRange.FromCount(current_index, results_array.Length);
                yield return new SearchDocumentsResult
                {
                    Items = results_array,
                    ItemRange = range,
                    HasMoreItems = page.HasMoreItems
                };

                // With 50 hits per page, the first range is 0–49 and the next page starts at 50.
                current_index = range.EndIndex + 1;
            }
        }

        /// <summary>
        /// Imports documents from Objective.
        /// </summary>
        /// <returns>
        /// <see cref="ActionResult"/>
        ///  </returns>
        public async Task<ActionResult> ImportDocumentsAsync(string text_query, string metadata_query, IProblemDocumentIds problem_document_ids, IEnumerable<SearchVariable> search_variables, IDocumentImportHandler document_handler)
        {
            // The using declaration completes the outer progress item on every return path,
            // including aborts and cancellation.
            using var progress_item = _context.ProgressItems.CreateItem("Importing from Objective", "Search for documents");

            int total_completed_documents = 0;
            int total_skipped_documents = 0;
            int total_failed_documents = 0;

            var search_request = await BuildSearchRequestAsync(text_query, metadata_query, search_variables).ConfigureAwait(false);
            var search_document_results = SearchDocumentsAsync(search_request).ConfigureAwait(false);
            int consecutive_error_count = 0;
            long total_count = 0;

            await foreach (var search_page in search_document_results)
            {
                total_count = search_page.TotalCount;

                // Example: with a limit of 50 and a total of 12, StatusMax is 13; Math.Min keeps
                // the value within int range.
                var actual_total_documents = Math.Min(ImportDocumentLimit, total_count);
                progress_item.StatusMax = Convert.ToInt32(actual_total_documents + 1);

                // Check the cap of problem document ids.
                if (problem_document_ids.Count >= ProblemDocumentLimit)
                {
                    _context.Logger.LogWarning("Too many problem document ids cached, aborting import");
                    progress_item.Complete("Too many problem document ids cached");
                    return ActionResult.Abort;
                }

                // Pages with null or empty Items are skipped, but their TotalCount is still
                // recorded.
                if (search_page.Items?.Any() == true)
                {
                    var search_result_queue = new Queue<ResponseEDocument>(search_page.Items);
                    // Display numbers are 1-based: the range 50–99 is logged as "51-100".
                    long search_result_number = search_page.ItemRange.StartIndex + 1;
                    long end_result_number = search_page.ItemRange.EndIndex + 1;

                    string search_results_summary = $"{search_result_number}-{end_result_number}";
                    _context.Logger.LogInformation($"Processing search results {search_results_summary} of {search_page.TotalCount}");
                    // Stops mid-page once the limit is reached, and the rest of the queue is
                    // dropped.
                    while (total_completed_documents < ImportDocumentLimit && search_result_queue.Any())
                    {
                        progress_item.Update($"Processing document {search_result_number} of {end_result_number}", total_completed_documents);

                        var search_result = search_result_queue.Dequeue();
                        // Cancellation returns Success rather than Abort and does not apply the
                        // after-search modifiers.
                        if (progress_item.UserCancelled)
                        {
                            _context.Logger.LogInformation("User cancelled import documents");
                            progress_item.Complete("Import documents cancelled");
                            return ActionResult.Success;
                        }

                        // Ids stored by earlier failures are counted as skipped and leave the
                        // consecutive-error count unchanged.
                        if (problem_document_ids.Contains(search_result.Id))
                        {
                            _context.Logger.LogInformation("Skipping problem document id " + search_result.Id);
                            total_skipped_documents++;
                            continue;
                        }

                        using (var download_progress_item = _context.ProgressItems.CreateItem("Downloading document " + search_result.Id))
                        {
                            try
                            {
                                var progress = new Progress<int>(v => download_progress_item.Update("", v));
                                // The handler's progress is relayed to a per-document progress
                                // item, and no cancellation token is passed.
                                await document_handler.ExecuteAsync(search_result, progress, default).ConfigureAwait(false);
                                download_progress_item.Complete("Download document completed");

                                total_completed_documents++;
                                // Resetting here means only unbroken runs of failures count toward
                                // the limit.
                                consecutive_error_count = 0;
                            }
                            catch (Exception ex)
                            {
                                _context.Logger.LogWarning(ex, ex.ToString());
                                download_progress_item.Complete("Download document failed");

                                // Recording the id makes later imports skip this document and
                                // moves the problem set toward ProblemDocumentLimit.
                                problem_document_ids.Add(search_result.Id);
                                consecutive_error_count++;
                                total_failed_documents++;
                            }
                        }

                        // Check for an excessive amount of consecutive errors.
                        if (consecutive_error_count >= ConsecutiveErrorLimit && ConsecutiveErrorLimit > 0)
                        {
                            _context.Logger.LogWarning("Too many consecutive documents failed to download");
                            progress_item.Complete("Too many download errors");
                            return ActionResult.Abort;
                        }

                        search_result_number++;
                    }

                    if (total_completed_documents >= ImportDocumentLimit)
                    {
                        // Leaving the loop here stops any further pages from being requested.
                        break; // Page loop
                    }
                }
            }

            // total_count stays 0 when no page was returned, or when the last page reported 0.
            if (total_count == 0)
            {
                _context.Logger.LogInformation("No results found");
            }

            var total_processed_documents = total_completed_documents + total_skipped_documents + total_failed_documents;
            _context.Logger.LogDebug($"Total documents processed = {total_processed_documents}");

            // Example: with a total of 120 and a limit of 50, 50 documents are completed, 50 does
            // not equal 120, and the variables are left unchanged.
            if (total_processed_documents == total_count)
            {
                // The Throw Word modifier may update these search variable on its after search modifier.
                _context.Logger.LogInformation("Applying after search modifiers to search variables");
                search_variables.ToList().ForEach(i => i.ApplyModifier(_context, ModifierTypes.AfterSearch));
            }
            else
            {
                _context.Logger.LogInformation("Not updating search variables as more documents might be available");
            }

            progress_item.Complete("Download completed");
            return ActionResult.Continue;
        }
    }
}
