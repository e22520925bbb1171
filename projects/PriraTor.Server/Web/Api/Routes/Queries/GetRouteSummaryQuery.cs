/*
 * Answers GetRouteSummaryRequest by finding the route by uid, throwing RouteNotFoundException when
 * there is none, and handing it to the summary provider. It only reads, whereas
 * DisableRouteCommand builds the same kind of summary after updating the route. The result is
 * returned as an already completed task.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Web.Exceptions;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes.Queries;

public class GetRouteSummaryQuery : IRequestHandler<GetRouteSummaryRequest, RouteSummary>
{
	private readonly IRouteStore _routeStore;
	private readonly IRouteSummaryProvider _routeSummaryProvider;

	public GetRouteSummaryQuery(IRouteStore store, IRouteSummaryProvider route_summary_provider)
	{
		_routeStore = store;
		_routeSummaryProvider = route_summary_provider;
	}

	public Task<RouteSummary> Handle(GetRouteSummaryRequest request, CancellationToken cancellation_token)
	{
		var route = _routeStore.FindByUid(request.RouteUid) ?? throw new RouteNotFoundException(request.RouteUid);
		return Task.FromResult(_routeSummaryProvider.ForRoute(route));
	}
}
