using Microsoft.Win32;
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Common
{
    /// <summary>
    /// Provides common mime-related utilities.
    /// </summary>
    public static class MimeUtil
    {
        /// <summary>
        /// Retrieves the mime type represented by the specified extension using the registry.
        /// Requires the desired extension include the prepending period (.).
        /// Returns the text representation of the mime type or an empty string if the type could not be resolved.
        /// </summary>
        public static string GetMimeTypeFromExtension(string extension)
        {
            //	Only attempt to resolve if the extension is populated.

            if (!string.IsNullOrEmpty(extension))
            {
                //	Ensure the extension always includes a prepending period (.).

                extension = "." + extension.TrimStart('.');

                //	Check the file extension key in root Classes.

                using (var extension_key = Registry.ClassesRoot.OpenSubKey(extension))
                {
                    //	Read for the Content Type.

                    var ct = extension_key?.GetValue("Content Type");
                    // If the extension key is missing or has no Content Type value, the method
                    // falls through and returns an empty string rather than null.
                    if (ct != null)
                    {
                        return ct.ToString();
                    }
                }
            }

            //	Otherwise return an empty string.

            return "";
        }

        /// <summary>
        /// Gets an extension value from a provided mime type string.
        /// </summary>
        /// <param name="mime_type">The mime type.</param>
        /// <returns>Extension Descriptor</returns>
        public static string GetExtensionFromMimeType(string mime_type)
        {
            // Bail early if there is nothing to do
            if (string.IsNullOrEmpty(mime_type))
                return null;

            // Return the explicit value if we have it.
            if (_commonTypes.ContainsKey(mime_type.ToLower()))
                return _commonTypes[mime_type.ToLower()];

            // Attempt to resolve the extension from the registry.
            string MIMERoot = string.Format(@"MIME\Database\Content Type\{0}", mime_type);
            // This key is opened read-only. Unknown types return null, unlike
            // GetMimeTypeFromExtension, which returns an empty string.
            using (var mimeKey = Registry.ClassesRoot.OpenSubKey(MIMERoot, false))
            {
                if (mimeKey != null)
                    return (string)mimeKey.GetValue("Extension", null);
            }

            // We can't resolve any further
            return null;
        }

        /// <summary>
        /// Common types we need that are not directly available from the registry databases.
        /// </summary>
        static Dictionary<string, string> _commonTypes = new Dictionary<string, string>()
        {
            { "image/pdf", ".pdf" },
            { "image/x-pdf", ".pdf" },
            { "image/acrobat", ".pdf" },
            { "image/tif", ".tif" },
            { "image/x-tif", ".tif" },
            { "image/tiff", ".tiff" },
            { "application/x-zip", ".zip" },
        };
    }
}
