/*
 * Wraps the route list answer; RoutesClient.GetRouteListAsync returns its Routes list.
 */
using System.Collections.Generic;
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Api.Contracts.Responses;

public class RouteListResponse
{
    public RouteListResponse(IList<Route> routes)
    {
        Routes = routes;
    }

    public IList<Route> Routes { get; }
}
