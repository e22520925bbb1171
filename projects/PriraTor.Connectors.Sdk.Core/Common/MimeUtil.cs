/*
 * Maps between MIME types and file extensions in both directions. MIME lookups check a small
 * built-in table first, then the Windows registry on Windows or UnixMimeTypes elsewhere.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PriraTor.Connectors.Sdk.Common
{
    public static class MimeUtil
    {
        /// <summary>
        /// Keys are lower case; lookups lowercase the input, so "IMAGE/PDF" matches.
        /// </summary>
        private static Dictionary<string, string> _commonTypes = new Dictionary<string, string>
        {
            { "image/pdf", ".pdf" },
            { "image/x-pdf", ".pdf" },
            { "image/acrobat", ".pdf" },
            { "image/tif", ".tif" },
            { "image/x-tif", ".tif" },
            { "image/tiff", ".tiff" },
            { "application/x-zip", ".zip" }
        };

        public static string GetExtensionFromMimeType(string mime_type)
        {
            // Null or empty input returns null, whereas the reverse lookup returns an empty
            // string.
            if (string.IsNullOrEmpty(mime_type))
            {
                return null;
            }

            if (_commonTypes.ContainsKey(mime_type.ToLower()))
            {
                return _commonTypes[mime_type.ToLower()];
            }

            // Reads the Extension value under the MIME database in HKEY_CLASSES_ROOT on Windows;
            // elsewhere the system's mime.types.
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return UnixMimeTypes.GetExtension(mime_type);
            // The registry path uses mime_type as given, not lowercased, and the key is opened
            // read-only.
            string key_path = string.Format("MIME\\Database\\Content Type\\{0}", mime_type);
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(key_path, false))
            {
                if (key != null)
                {
                    return (string)key.GetValue("Extension", null);
                }
            }

            return null;
        }

        public static string GetMimeTypeFromExtension(string extension)
        {
            if (!string.IsNullOrEmpty(extension))
            {
                // Normalises to a single leading dot, so "pdf", ".pdf" and "..pdf" all become
                // ".pdf".
                extension = "." + extension.TrimStart('.');
                if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    return UnixMimeTypes.GetMimeType(extension);
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(extension);
                if (key != null)
                {
                    object content_type = key.GetValue("Content Type");
                    if (content_type != null)
                    {
                        return content_type.ToString();
                    }
                }
            }

            // Returned for empty input, or on Windows when no Content Type value is found.
            return "";
        }
    }
}
