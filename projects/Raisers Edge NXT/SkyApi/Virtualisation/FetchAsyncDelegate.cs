/*
 * Fetches one slice of a collection, starting at offset and taking up to limit items, and returns
 * it as an ApiCollection.
 */
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation
{
    public delegate Task<ApiCollection<T>> FetchAsyncDelegate<T>(int offset, int limit);
}
