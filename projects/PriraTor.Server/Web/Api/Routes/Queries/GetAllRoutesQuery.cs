/*
 * Answers GetAllRoutesRequest by converting every route in the store through RouteConverter and
 * collecting the results into an array. An empty store gives an empty list response. The task
 * completes synchronously and the cancellation token is not used.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.Api.Routes.Converters;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes.Queries;

public class GetAllRoutesQuery : IRequestHandler<GetAllRoutesRequest, RouteListResponse>
{
	private readonly IRouteStore _routeStore;

	public GetAllRoutesQuery(IRouteStore route_store)
	{
		_routeStore = route_store;
	}

	public Task<RouteListResponse> Handle(GetAllRoutesRequest request, CancellationToken cancellation_token)
	{
		return Task.FromResult(new RouteListResponse(_routeStore.Routes.Select(RouteConverter.Convert).ToArray()));
	}
}
