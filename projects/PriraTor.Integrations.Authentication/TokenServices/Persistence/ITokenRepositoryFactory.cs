/*
 * Hands out the token repositories that token managers are built over.
 */
namespace PriraTor.Integrations.TokenServices.Persistence;

public interface ITokenRepositoryFactory
{
    ITokenRepository Create();
}
