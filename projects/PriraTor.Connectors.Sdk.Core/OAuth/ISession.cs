using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>A signed-in OAuth session that hands out a valid access token.</summary>
public interface ISession
{
    ILogger Logger { get; }

    /// <summary>The token last obtained; null before the first GetTokenAsync.</summary>
    IToken CurrentToken { get; }

    /// <summary>A valid access token: the stored one, else a refreshed one, else one from signing in.</summary>
    Task<string> GetTokenAsync();

    /// <summary>Drops the access token so the next GetTokenAsync renews it.</summary>
    void Invalidate();

    /// <summary>Forgets the token altogether, so the next GetTokenAsync signs in again.</summary>
    void LogOut();
}
