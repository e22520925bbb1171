using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Sends token requests to one token endpoint, authenticating the client as the options say.</summary>
public interface IOAuth2TokenEndpointClient : IDisposable
{
    /// <summary>Posts the form (grant_type...) and returns the token, or the error the endpoint answered with.</summary>
    Task<OAuthToken> RequestTokenAsync(IDictionary<string, string> parameters, CancellationToken cancellation_token);
}
