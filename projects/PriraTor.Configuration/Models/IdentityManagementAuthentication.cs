/*
 * Holds the settings for signing in through an identity provider as plain settable values, with
 * the client secret kept as a SecretSetting.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// Sign-in through an identity provider.
/// </summary>
public class IdentityManagementAuthentication
{
    public string Authority { get; set; } = string.Empty;
    public string ClientId { get; set; } = string.Empty;
    /// <summary>
    /// Starts as SecretSetting.Empty, which builds a new instance holding an empty string on each
    /// read.
    /// </summary>
    public SecretSetting ClientSecret { get; set; } = SecretSetting.Empty;
    public bool Enabled { get; set; }
}
