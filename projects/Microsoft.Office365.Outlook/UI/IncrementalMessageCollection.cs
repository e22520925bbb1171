/*
 * Exposes a paged message query as an observable list that grows by one page per
 * LoadMoreItemsAsync call. The first call fetches the first page and later calls fetch the next
 * one. Each call appends that page's items, trimmed so the total never passes the download limit,
 * then updates HasMoreItems and DownloadLimitReached. Finally it raises NewBatchLoaded with only
 * the messages just added.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Graph;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Pagination;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI
{
    /// <summary>
    /// A message query's results shown a page at a time, up to the download count limit (0: none). It continues on the
    /// caller's thread, so a window's list can show it.
    /// </summary>
    internal class IncrementalMessageCollection : ObservableCollection<Message>, ISupportIncrementalLoading<Message>
    {
        private readonly IApiCollection<Message> _pages;
        private readonly int _downloadCountLimit;
        /// <summary>
        /// Picks between fetching the first page and fetching the next one.
        /// </summary>
        private bool _started;

        public IncrementalMessageCollection(IApiCollection<Message> pages, int download_count_limit)
        {
            _pages = pages;
            _downloadCountLimit = download_count_limit;
        }

        public bool HasMoreItems { get; private set; } = true;

        public bool DownloadLimitReached { get; private set; }

        public event ISupportIncrementalLoading<Message>.NewBatchLoadedEventHandler NewBatchLoaded;

        public async Task LoadMoreItemsAsync(CancellationToken cancellation_token)
        {
            if (!HasMoreItems)
                return;
            var more = _started ? await _pages.GetNextPageAsync(cancellation_token) : await _pages.GetFirstPageAsync(cancellation_token);
            _started = true;
            // The take count is what is left under the limit, for example a limit of 50 with 40
            // shown takes at most 10 of a 25-message page; a limit of 0 takes the whole page.
            var batch = _pages.Items.Take(_downloadCountLimit > 0 ? _downloadCountLimit - Count : int.MaxValue).ToList();
            foreach (var message in batch)
                Add(message);
            DownloadLimitReached = _downloadCountLimit > 0 && Count >= _downloadCountLimit;
            // Once the limit is reached HasMoreItems stays false even if the pager has more pages,
            // so later calls return at the guard above.
            HasMoreItems = more && !DownloadLimitReached;
            // Handlers get only this call's batch, which can be empty.
            NewBatchLoaded?.Invoke(batch);
        }
    }
}
