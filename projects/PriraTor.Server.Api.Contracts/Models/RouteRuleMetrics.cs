/*
 * How many documents one rule of a route has put out.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class RouteRuleMetrics
{
    public string Name { get; set; }
    public int OutputDocumentCount { get; set; }
}
