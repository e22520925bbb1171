using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PriraTor.Integrations.TokenServices;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Signs a source in (or out) and keeps its token, as JSON of an OAuthToken, in the token service.</summary>
public sealed class OAuth2SignInManager : IDisposable
{
    readonly OAuth2AuthorisationFlow _flow;
    readonly TokenService _tokenService;

    public OAuth2SignInManager(OAuth2AuthorisationFlow flow, TokenService token_service)
    {
        _flow = flow;
        _tokenService = token_service;
    }

    /// <summary>True when the user must first sign in at GetAuthorizationUrl.</summary>
    public bool RequiresUserInteraction => _flow.RequiresUserInteraction;

    public Uri GetAuthorizationUrl(string callback_url, string state) => _flow.GetAuthorizationUri(callback_url, state);

    /// <summary>Gets the token for the sign-in answer (AcquireTokenContext.Empty without sign-in) and stores it, errors included.</summary>
    public async Task HandleCallbackAsync(AcquireTokenContext context, CancellationToken cancellation_token)
    {
        var token = await _flow.AcquireTokenAsync(context, cancellation_token).ConfigureAwait(false);
        await _tokenService.SetTokenValueAsync(JsonConvert.SerializeObject(token), cancellation_token).ConfigureAwait(false);
    }

    public Task SignOut(CancellationToken cancellation_token) => _tokenService.DeleteTokenValueAsync(cancellation_token);

    public void Dispose() => _flow.Dispose();
}
