namespace PriraTor.Server.Api.Contracts.Models;

public class RouteCascadeInfo
{
    public string Uid { get; set; }
    public string Name { get; set; }
    public bool Enabled { get; set; }
    public int DocumentLimit { get; set; }

    /// <summary>
    /// The place in the cascade chain; -1 for a route outside it.
    /// </summary>
    public int Order { get; set; }
}
