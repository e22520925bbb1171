using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.iManageWork.RestApi.Authentication;

/// <summary>
/// Gives the REST client the token it sends with each request ("X-Auth-Token").
/// </summary>
public interface IAuthenticationHandler
{
    /// <summary>
    /// Whether a refused token can be dropped and a new one obtained (the request is then sent once more).
    /// </summary>
    bool CanBeInvalidated { get; }

    Task<string?> GetAccessTokenAsync(CancellationToken cancellation_token);

    Task InvalidateAsync(CancellationToken cancellation_token);
}
