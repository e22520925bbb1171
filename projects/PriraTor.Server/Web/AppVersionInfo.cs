using System.Diagnostics;
using System.Reflection;

namespace PriraTor.Server.Web;

public class AppVersionInfo
{
    private AppVersionInfo(string copyright, string version)
    {
        Copyright = copyright;
        Version = version;
    }

    public string Copyright { get; }
    public string Version { get; }

    public static AppVersionInfo FromEntryAssembly()
    {
        // Reads the file version resource of the running executable, not assembly attributes.
        var version_info = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);

        // Either value may be null when the file has no version resource.
        return new AppVersionInfo(
            version_info.LegalCopyright,
            version_info.ProductVersion);
    }
}
