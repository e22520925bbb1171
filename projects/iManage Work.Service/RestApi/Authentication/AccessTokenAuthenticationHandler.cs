using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.iManageWork.RestApi.Authentication;

/// <summary>
/// A token the user signed in for elsewhere (the service's client authorisation); it can't be renewed here.
/// </summary>
public class AccessTokenAuthenticationHandler : IAuthenticationHandler
{
    private readonly string _accessToken;

    public AccessTokenAuthenticationHandler(string access_token)
    {
        _accessToken = access_token;
    }

    public bool CanBeInvalidated => false;

    public Task<string?> GetAccessTokenAsync(CancellationToken cancellation_token) => Task.FromResult<string?>(_accessToken);

    public Task InvalidateAsync(CancellationToken cancellation_token) => Task.CompletedTask;
}
