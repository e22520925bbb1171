using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.iManageWork.Library.Models;

namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// A "Security User ACL" or "Security Group ACL" field: "id=access" entries separated by ";" (access read, read_write,
/// full_access or no_access); null when empty.
/// </summary>
public static class SecurityAclsParser
{
    private static readonly string[] ACCESS_LEVELS = { "read", "read_write", "full_access", "no_access" };

    public static IList<Trustee> ParseOrNull(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return null;
        return value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(entry =>
        {
            var parts = entry.Split('=');
            var access = parts.Length == 2 ? parts[1].Trim().ToLowerInvariant() : null;
            if (string.IsNullOrWhiteSpace(parts[0]) || !ACCESS_LEVELS.Contains(access))
                throw new ArgumentException($"Security ACL entry '{entry}' is not id=access with access one of {string.Join(", ", ACCESS_LEVELS)}");
            return new Trustee { Id = parts[0].Trim(), AccessLevel = access };
        }).ToList();
    }
}
