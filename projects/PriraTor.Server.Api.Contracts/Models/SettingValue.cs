namespace PriraTor.Server.Api.Contracts.Models;

/// <summary>
/// A setting's new value; a check box takes "true" or "false".
/// </summary>
public class SettingValue
{
    public string Id { get; set; }
    public string Value { get; set; }
}
