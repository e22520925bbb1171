/*
 * Builds key prefixes for discovery profiles: parent prefix "_a" gives "DiscoveryProfiles_a.", and
 * index 2 under prefix "p" gives "p2.".
 */
using PriraTor.Configuration.Models;
using System.Text.Json;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    #region Discovery Profiles

    private static string DiscoveryProfileSettingPrefix(int index, string parent_prefix)
    {
        return $"{parent_prefix}{index}.";
    }

    private static string DiscoveryProfilesSettingPrefix(string parent_prefix)
    {
        return $"DiscoveryProfiles{parent_prefix}.";
    }
    #endregion
}
