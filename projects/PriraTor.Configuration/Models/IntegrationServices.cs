/*
 * Holds the integration web service settings: base address, path base, API key, SSL certificate
 * file and password, admin password, identity management authentication, upload worker thread
 * count and days to keep completed and deleted upload tasks. Secret and path settings start as
 * their Empty values and nested objects as new instances; the ints start at zero with no range
 * checks here.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// The integration services web service settings.
/// </summary>
public class IntegrationServices
{
    public SecretSetting AdminPassword { get; set; } = SecretSetting.Empty;
    public string BaseAddress { get; set; } = string.Empty;
    public int DaysToKeepCompletedUploadTasks { get; set; }
    public int DaysToKeepDeletedUploadTasks { get; set; }
    public bool Enabled { get; set; }
    public IdentityManagementAuthentication IdentityManagementAuthentication { get; set; } = new();
    public PrimaryMetaSettings Meta { get; set; } = new();
    public string PathBase { get; set; } = string.Empty;
    public string ServiceApiKey { get; set; } = string.Empty;
    public PathSetting SslCertificateFile { get; set; } = PathSetting.Empty;
    public SecretSetting SslCertificatePassword { get; set; } = SecretSetting.Empty;
    public int UploadWorkerThreadCount { get; set; }
}
