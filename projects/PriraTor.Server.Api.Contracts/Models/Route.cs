/*
 * A route as the route list returns it: uid, name and enabled flag.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class Route
{
    public string Uid { get; set; }
    public string Name { get; set; }
    public bool Enabled { get; set; }
}
