namespace PriraTor.Server.Api.Contracts.Models;

/// <summary>
/// One connection setting as its editor shows it; Type names the editor ("type" in JSON).
/// </summary>
public abstract class SettingBase
{
    public abstract string Type { get; }
    public string Id { get; set; }
    public string Name { get; set; }
    public string Tooltip { get; set; }
    public bool Enabled { get; set; }
    public bool Visible { get; set; }
    public string ValidationError { get; set; }
}
