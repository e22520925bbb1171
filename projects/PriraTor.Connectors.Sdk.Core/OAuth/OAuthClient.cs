using System;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>The application registered with the authorisation server.</summary>
public class OAuthClient
{
    public string ClientId { get; set; }

    public string ClientSecret { get; set; }

    public Uri RedirectUri { get; set; }

    public string[] Scope { get; set; }
}
