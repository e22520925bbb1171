namespace PriraTor.Configuration.Models;

/// <summary>
/// Which connection profile an object uses.
/// </summary>
public class ConnectionProfileReference
{
    public string Name { get; set; } = string.Empty;
    public string Uid { get; set; } = string.Empty;
    public bool UseDynamicName { get; set; }
}
