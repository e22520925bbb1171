/*
 * On each Create call, builds a TokenManagerService over a repository newly asked of the
 * repository factory. Managers from separate calls share a repository only if that factory hands
 * back the same one.
 */
using PriraTor.Integrations.TokenServices.Persistence;

namespace PriraTor.Integrations.TokenServices;

/// <summary>Makes token managers over a new repository each time.</summary>
public class TokenManagerServiceFactory
{
    readonly ITokenRepositoryFactory _repositoryFactory;

    public TokenManagerServiceFactory(ITokenRepositoryFactory repository_factory)
    {
        _repositoryFactory = repository_factory;
    }

    public TokenManagerService Create() => new TokenManagerService(_repositoryFactory.Create());
}
