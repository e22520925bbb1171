namespace PriraTor.Environment.Windows;

public static class WindowsEnvironment
{
    /// <summary>Folder variables, most specific first, that a path may be written with.</summary>
    private static readonly string[] FolderVariables =
    {
        "LOCALAPPDATA", "APPDATA", "PROGRAMDATA", "PUBLIC", "USERPROFILE", "ProgramFiles(x86)", "ProgramFiles", "SystemRoot", "TEMP"
    };

    /// <summary>
    /// Writes a path with environment variables in place of the folders they name, for example
    /// "C:\ProgramData\PriraTor" as "%PROGRAMDATA%\PriraTor", so that a setting stays valid on
    /// another machine. With whole_folders_only a variable replaces only a complete leading folder;
    /// otherwise any leading text equal to its value. Variables that are not set are skipped.
    /// </summary>
    public static string UnExpandEnvironmentVariables(string path, bool whole_folders_only)
    {
        if (string.IsNullOrEmpty(path))
            return path ?? string.Empty;

        foreach (var name in FolderVariables)
        {
            var value = System.Environment.GetEnvironmentVariable(name)?.TrimEnd('\\', '/');
            if (string.IsNullOrEmpty(value) || !path.StartsWith(value, StringComparison.OrdinalIgnoreCase))
                continue;

            var rest = path.Substring(value.Length);
            if (whole_folders_only && rest.Length > 0 && rest[0] != '\\' && rest[0] != '/')
                continue;

            return "%" + name + "%" + rest;
        }
        return path;
    }
}
