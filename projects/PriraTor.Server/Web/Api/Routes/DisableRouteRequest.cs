/*
 * MediatR request naming the route to disable; DisableRouteCommand answers it with a RouteSummary.
 */
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Models;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes;

public class DisableRouteRequest : IRequest<RouteSummary>
{
	public RouteUid RouteUid { get; }

	public DisableRouteRequest(RouteUid route_uid)
	{
		RouteUid = route_uid;
	}
}
