/*
 * An exceptions rule of a route: its name, output folder and file count.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class RouteExceptionsRuleInfo
{
    public string Name { get; set; }
    public string OutputFolder { get; set; }
    public int FileCount { get; set; }
}
