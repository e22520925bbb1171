/*
 * Answers GetRouteRequest by finding the route by uid in the store, throwing
 * RouteNotFoundException when there is none. The found route is converted with RouteConverter into
 * the API Route model, which carries its uid, name and enabled flag.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Web.Api.Routes.Converters;
using PriraTor.Server.Web.Exceptions;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes.Queries;

public class GetRouteQuery : IRequestHandler<GetRouteRequest, Route>
{
	private readonly IRouteStore _routeStore;

	public GetRouteQuery(IRouteStore route_store)
	{
		_routeStore = route_store;
	}

	public Task<Route> Handle(GetRouteRequest request, CancellationToken cancellation_token)
	{
		var route = _routeStore.FindByUid(request.RouteUid) ?? throw new RouteNotFoundException(request.RouteUid);
		return Task.FromResult(RouteConverter.Convert(route));
	}
}
