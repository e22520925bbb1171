using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation
{
    /// <summary>
    /// A VirtualCollection for a window's thread: each page is fetched on the thread pool, so enumerating it under the
    /// window's synchronization context does not wait on that context, and each fetch is logged.
    /// </summary>
    public class AsyncVirtualCollection<T> : VirtualCollection<T>
    {
        private readonly ILogger _logger;

        public AsyncVirtualCollection(FetchAsyncDelegate<T> fetch, int page_size, ILogger logger, SynchronizationContext synchronization_context)
            : base(fetch, page_size)
        {
            _logger = logger;
        }

        protected override ApiCollection<T> FetchPage(FetchAsyncDelegate<T> fetch, int offset, int limit)
        {
            _logger.LogInformation("Fetching page: Offset={offset} Limit={limit}", offset, limit);
            return Task.Run(() => fetch(offset, limit)).GetAwaiter().GetResult();
        }
    }
}
