using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PriraTor.Connectors.Sdk.Common;

/// <summary>The system's mime.types table: MimeUtil's lookup where there is no Windows registry.</summary>
static class UnixMimeTypes
{
    static readonly Lazy<List<string[]>> Table = new Lazy<List<string[]>>(() =>
        File.Exists("/etc/mime.types")
            ? File.ReadAllLines("/etc/mime.types")
                .Where(line => !line.TrimStart().StartsWith("#"))
                .Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(parts => parts.Length > 1)
                .ToList()
            : new List<string[]>());

    /// <summary>The type of an extension given with its dot; "" when unknown.</summary>
    public static string GetMimeType(string extension)
    {
        var name = extension.TrimStart('.');
        return Table.Value.FirstOrDefault(parts => parts.Skip(1).Any(item => string.Equals(item, name, StringComparison.OrdinalIgnoreCase)))?[0] ?? "";
    }

    /// <summary>The first extension of a type, with its dot; null when unknown.</summary>
    public static string GetExtension(string mime_type)
    {
        var parts = Table.Value.FirstOrDefault(item => string.Equals(item[0], mime_type, StringComparison.OrdinalIgnoreCase));
        return parts == null ? null : "." + parts[1];
    }
}
