/*
 * MediatR request for one route's summary by uid, answered by GetRouteSummaryQuery or a
 * RouteNotFoundException.
 */
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Models;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes;

public class GetRouteSummaryRequest : IRequest<RouteSummary>
{
	public RouteUid RouteUid { get; }

	public GetRouteSummaryRequest(RouteUid route_uid)
	{
		RouteUid = route_uid;
	}
}
