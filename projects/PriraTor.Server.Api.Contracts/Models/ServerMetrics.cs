/*
 * Server-wide document totals and the time the server started, with the same counts for each
 * route.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Server.Api.Contracts.Models;

public class ServerMetrics
{
    public DateTime StartedAt { get; set; }
    public int TotalImportedDocumentCount { get; set; }
    public int TotalOutputDocumentCount { get; set; }
    public int TotalMovedToErrorsFolderCount { get; set; }
    public IList<RouteMetrics> Routes { get; set; }
}
