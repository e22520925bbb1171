using System;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Lets the user sign in at the authorisation address and returns the address the server redirected to.</summary>
public interface IOAuth2SignInHandler
{
    Task<Uri> SignInAsync(Uri authorization_uri, string redirect_uri, CancellationToken cancellation_token);
}
