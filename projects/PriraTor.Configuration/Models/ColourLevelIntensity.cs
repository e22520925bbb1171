using System.Globalization;

namespace PriraTor.Configuration.Models;

/// <summary>
/// The intensity level a colour conversion uses; stored as its number.
/// </summary>
public readonly struct ColourLevelIntensity
{
    public ColourLevelIntensity(int value)
    {
        Value = value;
    }

    public int Value { get; }

    /// <summary>The level written as text; empty or unreadable text gives level 0.</summary>
    public static ColourLevelIntensity Parse(string text)
    {
        return new ColourLevelIntensity(int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0);
    }

    public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
}
