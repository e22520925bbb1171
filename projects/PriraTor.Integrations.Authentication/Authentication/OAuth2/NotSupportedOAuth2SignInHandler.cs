/*
 * SignInAsync always throws NotSupportedException, so any grant that needs a user sign-in fails
 * inside the handler's token acquisition instead of waiting.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>For hosts without a user: an interactive sign-in fails.</summary>
public class NotSupportedOAuth2SignInHandler : IOAuth2SignInHandler
{
    public Task<Uri> SignInAsync(Uri authorization_uri, string redirect_uri, CancellationToken cancellation_token)
    {
        throw new NotSupportedException("An interactive OAuth 2 sign-in is not possible here; sign in first where a user can");
    }
}
