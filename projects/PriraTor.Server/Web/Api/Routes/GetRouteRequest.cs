/*
 * MediatR request for one route by uid, answered by GetRouteQuery with the API Route model.
 */
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Models;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes;

public class GetRouteRequest : IRequest<Route>
{
	public RouteUid RouteUid { get; }

	public GetRouteRequest(RouteUid route_uid)
	{
		RouteUid = route_uid;
	}
}
