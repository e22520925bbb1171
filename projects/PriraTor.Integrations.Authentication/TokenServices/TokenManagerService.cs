/*
 * Gives out, for any user and integration pair, a TokenService that reads and writes that pair's
 * token through the one repository given at construction. Nothing is cached, so two calls for one
 * pair share only that repository.
 */
using PriraTor.Integrations.TokenServices.Persistence;

namespace PriraTor.Integrations.TokenServices;

/// <summary>The tokens of one repository, by user and integration.</summary>
public class TokenManagerService
{
    readonly ITokenRepository _repository;

    public TokenManagerService(ITokenRepository repository)
    {
        _repository = repository;
    }

    public TokenService GetToken(string requesting_user, string integration_id) => new TokenService(_repository, requesting_user, integration_id);
}
