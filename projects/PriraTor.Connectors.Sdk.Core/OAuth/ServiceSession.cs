using System;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>A service-side session: the token comes from the store (the host's client authorisation) and cannot be signed in for.</summary>
public class ServiceSession : SessionBase
{
    public ServiceSession(IContextBase logger, OAuthClient client, ITokenStore token_store)
        : base(logger as ILogger ?? new ContextLogger(logger), client, token_store, null)
    {
    }

    protected override Task<Token> AcquireTokenAsync()
    {
        throw new UnauthorizedAccessException("The client authorisation holds no valid access token; the user must sign in again");
    }
}
