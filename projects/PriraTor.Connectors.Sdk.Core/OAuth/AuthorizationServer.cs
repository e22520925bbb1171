/*
 * Holds the two endpoints a provider uses: the sign-in page address, and the token address for
 * code exchange and refresh.
 */
using System;

namespace PriraTor.Connectors.Sdk.OAuth;

public class AuthorizationServer
{
    public AuthorizationServer(Uri authorization_endpoint, Uri token_endpoint)
    {
        AuthorizationEndpoint = authorization_endpoint;
        TokenEndpoint = token_endpoint;
    }

    public Uri AuthorizationEndpoint { get; }

    public Uri TokenEndpoint { get; }
}
