/*
 * Defines the contract the API client uses to obtain an access token and, when CanBeInvalidated is
 * true, to discard it.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi
{
    public interface IAuthenticationHandler
    {
        Task<string> GetAccessTokenAsync(CancellationToken cancellation_token);
        bool CanBeInvalidated { get; }
        Task InvalidateAsync(CancellationToken cancellation_token);
    }
}
