/*
 * Binds one repository to one user and integration pair, so callers can read, save and delete that
 * pair's token without passing the keys again. Every call goes straight to the repository, and
 * nothing is held here between calls.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Integrations.TokenServices.Persistence;

namespace PriraTor.Integrations.TokenServices;

/// <summary>The token one user holds for one integration.</summary>
public class TokenService
{
    readonly ITokenRepository _repository;
    readonly string _requestingUser;
    readonly string _integrationId;

    public TokenService(ITokenRepository repository, string requesting_user, string integration_id)
    {
        _repository = repository;
        _requestingUser = requesting_user;
        _integrationId = integration_id;
    }

    /// <summary>Null when no token is stored.</summary>
    public async Task<TokenValue> GetTokenValueAsync(CancellationToken cancellation_token = default)
    {
        var value = await _repository.GetTokenAsync(_requestingUser, _integrationId, cancellation_token).ConfigureAwait(false);
        // A null from the repository stays null, and any other string, even an empty one, is
        // wrapped in a TokenValue.
        return value == null ? null : new TokenValue(value);
    }

    public Task SetTokenValueAsync(string value, CancellationToken cancellation_token = default)
    {
        // The repository's task is returned as it is, so a save failure surfaces where the caller
        // awaits it.
        return _repository.SaveTokenAsync(_requestingUser, _integrationId, value, cancellation_token);
    }

    public Task DeleteTokenValueAsync(CancellationToken cancellation_token = default)
    {
        return _repository.DeleteTokenAsync(_requestingUser, _integrationId, cancellation_token);
    }
}
