using NodaTime;
using NodaTime.Text;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.NodaTime;

/// <summary>
/// Date settings, stored as UTC instants in the ISO form "2023-01-04T08:13:11.5Z".
/// </summary>
public static class InstantSettingExtensions
{
    public static Instant GetDateSetting(this IConfigFile config, string section_name, string key_name, Instant default_value)
    {
        var text = config.GetSetting(section_name, key_name, string.Empty);
        if (string.IsNullOrEmpty(text))
            return default_value;

        var result = InstantPattern.ExtendedIso.Parse(text);
        if (result.Success)
            return result.Value;

        // Older files may hold a local date and time with an offset, e.g. "4/01/2023 8:13:11 AM +10:30".
        return DateTimeOffset.TryParse(text, out var date_time) ? Instant.FromDateTimeOffset(date_time) : default_value;
    }

    public static void SaveChangedDateSetting(this IConfigFile config, string section_name, string key_name, Instant default_value, Instant value)
    {
        config.SaveChangedSetting(section_name, key_name, InstantPattern.ExtendedIso.Format(default_value), InstantPattern.ExtendedIso.Format(value));
    }
}
