/*
 * Returns true only for a non-null framework name that starts with ".NETFramework".
 */
using System;

namespace PriraTor.Integrations.Connectors;

internal static class TargetFrameworks
{
    public static bool IsLegacyNetFramework(string? target_framework)
    {
        return target_framework?.StartsWith(".NETFramework") ?? false;
    }
}
