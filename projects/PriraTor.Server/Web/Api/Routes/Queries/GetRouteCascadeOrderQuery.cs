/*
 * Reports the cascade order by pairing every stored route with its position in the route chain
 * manager's current chain. Routes are listed in store order, not chain order; the position is
 * carried only as the Order field.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Models;
using MediatR;


namespace PriraTor.Server.Web.Api.Routes.Queries;

public class GetRouteCascadeOrderQuery : IRequestHandler<GetRouteCascadeOrderRequest, RouteCascadeOrder>
{
	private readonly IRouteStore _routeStore;
	private readonly RouteChainManager _routeChainManager;

	public GetRouteCascadeOrderQuery(IRouteStore route_store, RouteChainManager route_chain_manager)
	{
		_routeStore = route_store;
		_routeChainManager = route_chain_manager;
	}

	public Task<RouteCascadeOrder> Handle(GetRouteCascadeOrderRequest request, CancellationToken cancellation_token)
	{
		var chained_route_uids = _routeChainManager.Current.Select(r => r).ToList();
		// Order is the zero-based IndexOf the route's uid in the chain, or -1 if it is not
		// chained. For a chain A, B, route B gets 1 and an unchained route C gets -1.
		var all_routes = _routeStore.Routes.Select(route => new RouteCascadeInfo
		{
			Uid = route.Meta.Uid,
			Name = route.Name,
			Enabled = route.Enabled,
			DocumentLimit = route.CascadedRouteImportDocLimit,
			Order = chained_route_uids.IndexOf(route.Meta.Uid)
		});

		return Task.FromResult(new RouteCascadeOrder { Routes = all_routes.ToArray() });
	}
}
