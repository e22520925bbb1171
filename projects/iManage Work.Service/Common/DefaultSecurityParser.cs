using System;
using System.Linq;

namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// The "Security Default Visibility" field: public, private, view or inherit (any case); null when empty.
/// </summary>
public static class DefaultSecurityParser
{
    private static readonly string[] VALUES = { "public", "private", "view", "inherit" };

    public static string ParseOrNull(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return null;
        var security = value.Trim().ToLowerInvariant();
        if (!VALUES.Contains(security))
            throw new ArgumentException($"Security Default Visibility '{value}' is not one of {string.Join(", ", VALUES)}");
        return security;
    }
}
