namespace PriraTor.Settings.Serialisers;

/// <summary>A delegate to perform any custom conversion of setting name strings.</summary>
/// <param name="name">The name of the setting to be checked.</param>
/// <returns>The name of the setting to use.</returns>
public delegate string FormatSettingNameDelegate(string name);
