/*
 * Saves, loads and removes the three settings of a connection profile reference. Each key name is
 * built through the caller's format_name delegate, so the caller decides the final names. The
 * three methods use the same three base names, so the keys Serialise writes are the ones
 * Deserialise reads and RemoveSettings deletes. A newly constructed reference provides every
 * default value.
 */
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

internal class ConnectionProfileReferenceSerialiser
{
    /// <summary>
    /// A shared instance whose property values act as the defaults for all three keys. It is only
    /// read, never changed.
    /// </summary>
    private static readonly ConnectionProfileReference _defaultConnectionProfileReference = new ConnectionProfileReference();

    internal static SerialiseResult Serialise(ConnectionProfileReference reference, FormatSettingNameDelegate format_name, string section_name, IConfigFile config)
    {
        var ret = new SerialiseResult();
        config.SaveChangedSetting(section_name, format_name("ConnectionProfileName"), _defaultConnectionProfileReference.Name, reference.Name);
        config.SaveChangedSetting(section_name, format_name("ConnectionProfileUid"), _defaultConnectionProfileReference.Uid, reference.Uid);
        config.SaveChangedSetting(section_name, format_name("ConnectionProfileUseDynamicName"), _defaultConnectionProfileReference.UseDynamicName, reference.UseDynamicName);
        return ret;
    }

    /// <summary>
    /// Writes into the passed reference instead of returning a new one. A missing key falls back to
    /// the default instance's value. The result is returned as created, with nothing added to it.
    /// </summary>
    internal static DeserialiseResult Deserialise(ConnectionProfileReference reference, FormatSettingNameDelegate format_name, string section_name, IConfigFile config)
    {
        var ret = new DeserialiseResult();
        reference.Name = config.GetSetting(section_name, format_name("ConnectionProfileName"), _defaultConnectionProfileReference.Name);
        reference.Uid = config.GetSetting(section_name, format_name("ConnectionProfileUid"), _defaultConnectionProfileReference.Uid);
        reference.UseDynamicName = config.GetSetting(section_name, format_name("ConnectionProfileUseDynamicName"), _defaultConnectionProfileReference.UseDynamicName);
        return ret;
    }

    internal static RemoveObjectResult RemoveSettings(FormatSettingNameDelegate format_name, string section_name, IConfigFile config)
    {
        var ret = new RemoveObjectResult();
        config.RemoveSetting(section_name, format_name("ConnectionProfileName"));
        config.RemoveSetting(section_name, format_name("ConnectionProfileUid"));
        config.RemoveSetting(section_name, format_name("ConnectionProfileUseDynamicName"));
        return ret;
    }
}
