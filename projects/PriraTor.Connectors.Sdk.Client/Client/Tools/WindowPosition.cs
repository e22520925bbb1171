using System;
using System.Globalization;
using System.Linq;

namespace PriraTor.Connectors.Sdk.Client.Tools;

/// <summary>A window's position and size, kept in a setting as "left,top,width,height".</summary>
public class WindowPosition
{
    public int Left { get; set; }

    public int Top { get; set; }

    public int Width { get; set; }

    public int Height { get; set; }

    /// <summary>True once a position was read or set (an empty position leaves the window where it opens).</summary>
    public bool IsSet => Width > 0 && Height > 0;

    /// <summary>Reads WriteToString's form; throws FormatException on anything else.</summary>
    public void ReadFromString(string value)
    {
        var parts = (value ?? string.Empty).Split(',');
        if (parts.Length != 4)
            throw new FormatException($"Not a window position: '{value}'");
        Left = int.Parse(parts[0], CultureInfo.InvariantCulture);
        Top = int.Parse(parts[1], CultureInfo.InvariantCulture);
        Width = int.Parse(parts[2], CultureInfo.InvariantCulture);
        Height = int.Parse(parts[3], CultureInfo.InvariantCulture);
    }

    public string WriteToString()
    {
        return string.Join(",", new[] { Left, Top, Width, Height }.Select(v => v.ToString(CultureInfo.InvariantCulture)));
    }
}
