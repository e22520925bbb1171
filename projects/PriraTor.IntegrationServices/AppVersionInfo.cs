using System.Diagnostics;
using System.Reflection;

namespace PriraTor.IntegrationServices;

/// <summary>
/// Summary information about this web service
/// </summary>
public sealed class AppVersionInfo
{
    /// <summary>
    /// Construct an instance of AppVersionInfo.
    /// </summary>
    /// <param name="copyright">The copyright notice of the host application.</param>
    /// <param name="version">The version of the host application.</param>
    public AppVersionInfo(string? copyright, string? version)
    {
        // Values are stored as given; null is allowed for both.
        Copyright = copyright;
        Version = version;
    }

    /// <summary>
    /// The copyright notice of the host application.
    /// </summary>
    public string? Copyright { get; }

    /// <summary>
    /// The version of the host application.
    /// </summary>
    public string? Version { get; }

    /// <summary>
    /// Get a version information instance from the assembly of the currently executing process.
    /// </summary>
    /// <returns>Version information associated with the executing entry assembly.</returns>
    public static AppVersionInfo FromEntryAssembly()
    {
        // Throws if there is no managed entry assembly, and an empty Location (single-file
        // publish) gives no usable version file.
        var info = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly()!.Location);

        // Either value may be null when the file carries no version resource.
        return new AppVersionInfo(info.LegalCopyright, info.ProductVersion);
    }
}
