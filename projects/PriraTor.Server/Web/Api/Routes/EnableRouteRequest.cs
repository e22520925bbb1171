/*
 * MediatR request naming, by uid, the route to enable, answered with a RouteSummary.
 */
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Models;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes;

public class EnableRouteRequest : IRequest<RouteSummary>
{
	public RouteUid RouteUid { get; }

	public EnableRouteRequest(RouteUid route_uid)
	{
		RouteUid = route_uid;
	}
}
