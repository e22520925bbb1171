/*
 * Per-route document counts (imported, moved to the errors folder, and output), with the output
 * count of each rule.
 */
using System.Collections.Generic;

namespace PriraTor.Server.Api.Contracts.Models;

public class RouteMetrics
{
    public string Name { get; set; }
    public int ImportedDocumentCount { get; set; }
    public int MovedToErrorsFolderCount { get; set; }
    public int OutputDocumentCount { get; set; }
    public IList<RouteRuleMetrics> Rules { get; set; }
}
