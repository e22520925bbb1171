using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Hands out the access token of one set of options, renewing it when needed.</summary>
public interface IOAuth2AuthenticationHandler
{
    /// <summary>The kept token while valid, else a refreshed or newly acquired one (ErrorCode set when the server refused).</summary>
    Task<OAuthToken> GetOrRenewTokenAsync(CancellationToken cancellation_token);

    /// <summary>Marks the access token as no longer valid (after a 401), so the next call renews it.</summary>
    Task InvalidateTokenAsync(CancellationToken cancellation_token);
}
