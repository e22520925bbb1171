/*
 * Reads a Graph collection one page at a time through a supplied GET function. Fetching the first
 * page records the total count, and each read replaces Items with that page's results and keeps
 * its next link for the following call. Paging ends once a page has no next link.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Pagination
{
    /// <summary>
    /// A Graph collection query ("value", "@odata.count", "@odata.nextLink") read page by page through the client's
    /// authenticated GET.
    /// </summary>
    internal class ApiCollection<T> : IApiCollection<T>
    {
        private readonly string _firstPageUrl;
        private readonly Func<string, CancellationToken, Task<JObject>> _get;
        private string _nextPageUrl;

        public ApiCollection(string first_page_url, Func<string, CancellationToken, Task<JObject>> get)
        {
            _firstPageUrl = first_page_url;
            _get = get;
        }

        public IList<T> Items { get; private set; } = new List<T>();

        public int TotalCount { get; private set; }

        public async Task<bool> GetFirstPageAsync(CancellationToken cancellation_token = default)
        {
            var page = await _get(_firstPageUrl, cancellation_token).ConfigureAwait(false);
            // A missing count token converts to null and so to 0.
            TotalCount = (int?)page["@odata.count"] ?? 0;
            return Read(page);
        }

        public async Task<bool> GetNextPageAsync(CancellationToken cancellation_token = default)
        {
            // Also reached before any page is read, so calling this first returns false with no
            // items.
            if (_nextPageUrl is null)
            {
                Items = new List<T>();
                return false;
            }
            return Read(await _get(_nextPageUrl, cancellation_token).ConfigureAwait(false));
        }

        private bool Read(JObject page)
        {
            // A page without "value" gives an empty list, so Read returns false even when that
            // page came with a next link.
            Items = page["value"]?.ToObject<List<T>>() ?? new List<T>();
            _nextPageUrl = (string)page["@odata.nextLink"];
            return Items.Count > 0;
        }
    }
}
