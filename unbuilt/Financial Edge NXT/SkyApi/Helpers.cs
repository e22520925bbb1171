/*
 * Delegate signatures for fetching one page of results by offset and limit, either awaited or
 * synchronous.
 */
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi
{
    internal delegate Task<PageResult<T>> FetchPageAsyncDelegate<T>(int offset, int limit);
    internal delegate PageResult<T> FetchPageDelegate<T>(int offset, int limit);
}
