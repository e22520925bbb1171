/*
 * Holds a client and a path relative to "api/". RequestPaginated hands both to the client's Pages,
 * which fetches the list one page of page_size items at a time and stops after a short page or the
 * total.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi
{
    /// <summary>A list resource read in pages.</summary>
    public class CollectionRequestBuilder<T>
    {
        private readonly EcmHttpClient _client;
        private readonly string _path;

        internal CollectionRequestBuilder(EcmHttpClient client, string path)
        {
            _client = client;
            _path = path;
        }

        public IAsyncEnumerable<IPageResult<IList<T>>> RequestPaginated(int page_size) => _client.Pages<T>("api/" + _path, page_size);
    }
}
