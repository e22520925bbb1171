using System;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>
/// The authorisation server's answer to a sign-in: the redirect URI the sign-in was started with and
/// the URL the server returned to (with the code, token or error). Empty for grants without sign-in.
/// </summary>
public class AcquireTokenContext
{
    public static AcquireTokenContext Empty { get; } = new AcquireTokenContext(null, null, null);

    public AcquireTokenContext(string redirect_uri, Uri request_url, string state)
    {
        RedirectUri = redirect_uri;
        RequestUrl = request_url;
        State = state;
    }

    public string RedirectUri { get; }

    public Uri RequestUrl { get; }

    public string State { get; }
}
