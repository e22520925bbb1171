namespace PriraTor.Configuration.Models;

/// <summary>
/// A file or folder path setting; environment variables in it are expanded when it is read.
/// </summary>
public class PathSetting
{
    public static PathSetting Empty => new(string.Empty);

    public PathSetting(string value)
    {
        Value = value ?? string.Empty;
    }

    public string Value { get; }

    public override string ToString() => Value;

    public static implicit operator string(PathSetting setting) => setting?.Value;
}
