using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace PriraTor.PluginUtils.Common
{
    public static class MimeUtil
    {
        /// <summary>
        /// The usual extension of a MIME type, without its dot ("application/pdf" gives "pdf"); null for an empty
        /// or unknown type. Windows' MIME database in the registry, elsewhere the system's /etc/mime.types.
        /// </summary>
        public static string GetExtensionFromMimeType(string mime_type)
        {
            if (string.IsNullOrEmpty(mime_type))
            {
                return null;
            }

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                using (var key = Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + mime_type, false))
                {
                    return (key?.GetValue("Extension") as string)?.TrimStart('.');
                }
            }

            if (!File.Exists("/etc/mime.types"))
            {
                return null;
            }
            return File.ReadLines("/etc/mime.types")
                .Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .FirstOrDefault(parts => parts.Length > 1 && string.Equals(parts[0], mime_type, StringComparison.OrdinalIgnoreCase))?[1];
        }
    }
}
