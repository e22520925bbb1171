namespace PriraTor.Configuration.Models;

/// <summary>
/// A setting value that the settings file stores encoded, such as a password.
/// </summary>
public class SecretSetting
{
    public static SecretSetting Empty => new(string.Empty);

    public SecretSetting(string value)
    {
        Value = value ?? string.Empty;
    }

    public string Value { get; }

    public static explicit operator string(SecretSetting setting) => setting?.Value;
}
