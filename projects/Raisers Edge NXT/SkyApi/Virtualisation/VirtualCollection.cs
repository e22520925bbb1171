using System.Collections;
using System.Collections.Generic;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation
{
    /// <summary>
    /// A list read page by page as it is enumerated: each enumeration fetches pages of page_size from offset 0 and
    /// stops at the first short page or when the list's count is reached.
    /// </summary>
    public class VirtualCollection<T> : IEnumerable<T>
    {
        private readonly FetchAsyncDelegate<T> _fetch;
        private readonly int _pageSize;

        public VirtualCollection(FetchAsyncDelegate<T> fetch, int page_size)
        {
            _fetch = fetch;
            _pageSize = page_size;
        }

        protected virtual ApiCollection<T> FetchPage(FetchAsyncDelegate<T> fetch, int offset, int limit)
        {
            return fetch(offset, limit).GetAwaiter().GetResult();
        }

        /// <summary>The item at that position of the list (its page is fetched).</summary>
        public T this[int index]
        {
            get
            {
                var offset = index / _pageSize * _pageSize;
                return FetchPage(_fetch, offset, _pageSize).Value[index - offset];
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (var offset = 0; ; offset += _pageSize)
            {
                var page = FetchPage(_fetch, offset, _pageSize);
                var items = page?.Value ?? new List<T>();
                foreach (var item in items)
                    yield return item;
                if (items.Count < _pageSize || offset + items.Count >= page.Count)
                    yield break;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
