/*
 * Keeps three name-to-value string dictionaries, each starting empty. Clear empties all three in
 * place. DeepClone builds three new dictionaries from the current ones, so the clone's dictionary
 * objects are separate, and clearing one instance leaves the other's dictionaries intact.
 */
using PriraTor.Collections;

namespace PriraTor.Configuration.Models;

/// <summary>
/// The property values a classic plugin stores, by kind.
/// </summary>
public class PluginSettings
{
    public InvariantCaseInsensitiveDictionary<string> Properties { get; set; } = new();

    public InvariantCaseInsensitiveDictionary<string> SystemProperties { get; set; } = new();

    public InvariantCaseInsensitiveDictionary<string> ValidationProperties { get; set; } = new();

    public void Clear()
    {
        Properties.Clear();
        SystemProperties.Clear();
        ValidationProperties.Clear();
    }

    public PluginSettings DeepClone() => new()
    {
        Properties = new(Properties),
        SystemProperties = new(SystemProperties),
        ValidationProperties = new(ValidationProperties),
    };
}
