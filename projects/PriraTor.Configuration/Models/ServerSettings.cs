/*
 * Holds the route server's web service settings. Every property of reference type starts as an
 * empty string, an empty setting or a new object, so a new instance has no null members.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// The route server's web service settings (the "Server" section).
/// </summary>
public class ServerSettings
{
    /// <summary>
    /// SecretSetting.Empty builds a new empty instance on each read, so the two secret properties
    /// never share one object.
    /// </summary>
    public SecretSetting AdminPassword { get; set; } = SecretSetting.Empty;
    public string BaseAddress { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public bool EnableWebService { get; set; }
    public IdentityManagementAuthentication IdentityManagementAuthentication { get; set; } = new();
    public PrimaryMetaSettings Meta { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public string PathBase { get; set; } = string.Empty;
    public string ServiceApiKey { get; set; } = string.Empty;
    public PathSetting SslCertificateFile { get; set; } = PathSetting.Empty;
    public SecretSetting SslCertificatePassword { get; set; } = SecretSetting.Empty;
}
