using System.Collections.Generic;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Authentication;

/// <summary>
/// Represents an OAuth <see href="https://openid.net/specs/openid-connect-core-1_0.html#ClientAuthentication">client configuration</see>.
/// </summary>
internal record OAuthClient
{
    /// <summary>
    /// Gets or initialises the client id.
    /// </summary>
    public string ClientId { get; init; }

    /// <summary>
    /// Gets or initialises the client secret; may be null if the flow doesn't need one.
    /// </summary>
    public string? ClientSecret { get; init; }

    /// <summary>
    /// Gets or initialises the client redirect Uri to use when using a local browser to authenticate.
    /// </summary>
    public string DesktopRedirectUri { get; init; }

    /// <summary>
    /// Gets or initialises the client scope; may be null if the flow doesn't need one
    /// </summary>
    public IList<string>? Scope { get; init; }
}
