using System;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>A token endpoint's answer: the token, or the error it returned (ErrorCode set).</summary>
public class OAuthToken
{
    public string AccessToken { get; set; }

    public string TokenType { get; set; }

    public string RefreshToken { get; set; }

    public string Scope { get; set; }

    /// <summary>DateTimeOffset.MaxValue when the server gave no lifetime.</summary>
    public DateTimeOffset ExpiresAt { get; set; }

    public string ErrorCode { get; set; }

    public string ErrorDescription { get; set; }
}
