using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace PriraTor.Connectors.Shared.Core.IO.Windows
{
    /// <summary>
    /// MIME types of file extensions: the registry's "Content Type" on Windows, the system's
    /// mime.types list elsewhere.
    /// </summary>
    internal class MimeTypeMapper
    {
        private const string DefaultMimeType = "application/octet-stream";
        private const string MimeTypesFile = "/etc/mime.types";

        private readonly Dictionary<string, string> _mimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static MimeTypeMapper Instance { get; } = new MimeTypeMapper();

        private MimeTypeMapper()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) || !File.Exists(MimeTypesFile))
                return;

            // Lines read "type ext1 ext2 ..."; the first type listed for an extension wins.
            foreach (var parts in File.ReadLines(MimeTypesFile).Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)))
            {
                if (parts.Length > 1 && !parts[0].StartsWith("#"))
                {
                    foreach (var extension in parts.Skip(1).Where(e => !_mimeTypes.ContainsKey("." + e)))
                        _mimeTypes["." + extension] = parts[0];
                }
            }
        }

        /// <summary>
        /// The MIME type of an extension given with or without its dot; application/octet-stream when unknown.
        /// </summary>
        public string QueryMimeType(string extension)
        {
            if (string.IsNullOrEmpty(extension))
                return DefaultMimeType;

            extension = "." + extension.TrimStart('.');
            string mime_type = null;
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                using (var key = Registry.ClassesRoot.OpenSubKey(extension))
                    mime_type = key?.GetValue("Content Type") as string;
            }
            else
            {
                _mimeTypes.TryGetValue(extension, out mime_type);
            }

            return string.IsNullOrEmpty(mime_type) ? DefaultMimeType : mime_type;
        }
    }
}
