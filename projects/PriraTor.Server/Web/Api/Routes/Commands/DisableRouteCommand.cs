/*
 * Handles a disable-route request by looking up the route by uid, throwing RouteNotFoundException
 * when there is none. An enabled route is stored back disabled and saved. An already disabled
 * route only logs a warning and changes nothing. In both cases the reply is the summary of the
 * route as it now stands.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Web.Exceptions;
using MediatR;
using Microsoft.Extensions.Logging;

namespace PriraTor.Server.Web.Api.Routes.Commands;

public class DisableRouteCommand : IRequestHandler<DisableRouteRequest, RouteSummary>
{
	private readonly ILogger _logger;
	private readonly IRouteStore _routeStore;
	private readonly IRouteSummaryProvider _routeSummaryProvider;

	public DisableRouteCommand(ILogger<DisableRouteCommand> logger, IRouteStore route_store, IRouteSummaryProvider route_summary_provider)
	{
		_logger = logger;
		_routeStore = route_store;
		_routeSummaryProvider = route_summary_provider;
	}

	public Task<RouteSummary> Handle(DisableRouteRequest request, CancellationToken cancellation_token)
	{
		var route = _routeStore.FindByUid(request.RouteUid) ?? throw new RouteNotFoundException(request.RouteUid);
		if (route.Enabled == false)
		{
			_logger.LogWarning($"Route '{route.Name}' is already disabled");
		}
		else
		{
			_logger.LogInformation($"Disabling route '{route.Name}'");
			// The flag is set on the clone, not on the instance FindByUid returned. The clone is
			// what Update receives and what the summary describes.
			route = route.DeepClone();
			route.Enabled = false;
			_routeStore.Update(route);
			_routeStore.SaveChanges();
		}
		return Task.FromResult(_routeSummaryProvider.ForRoute(route));
	}
}
