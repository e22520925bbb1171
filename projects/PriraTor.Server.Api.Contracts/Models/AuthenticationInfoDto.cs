using System;

namespace PriraTor.Server.Api.Contracts.Models;

/// <summary>
/// Whether a connection profile signs in with OAuth, and the state of its stored token.
/// </summary>
public class AuthenticationInfoDto
{
    public bool SignInSupported { get; set; }
    public string OAuthRedirectUrl { get; set; }
    public bool HasToken { get; set; }
    public DateTimeOffset? ExpiresAt { get; set; }
    public bool HasExpired { get; set; }
    public bool HasError { get; set; }
    public string ErrorDetails { get; set; }
}
