/*
 * Handles a request to enable a route and returns the route's summary. A disabled route is
 * deep-cloned, set enabled, updated and saved; an already enabled route only logs a warning.
 */
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Web.Exceptions;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes.Commands
{
    public class EnableRouteCommand : IRequestHandler<EnableRouteRequest, RouteSummary>
    {
        private readonly ILogger _logger;
        private readonly IRouteStore _routeStore;
        private readonly IRouteSummaryProvider _routeSummaryProvider;

        public EnableRouteCommand(ILogger<EnableRouteCommand> logger, IRouteStore route_store, IRouteSummaryProvider route_summary_provider)
        {
            _logger = logger;
            _routeStore = route_store;
            _routeSummaryProvider = route_summary_provider;
        }

        public Task<RouteSummary> Handle(EnableRouteRequest request, CancellationToken cancellation_token)
        {
            var route = _routeStore.FindByUid(request.RouteUid)
                ?? throw new RouteNotFoundException(request.RouteUid);

            if (!route.Enabled)
            {
                _logger.LogInformation("Enabling route '" + route.Name + "'");

                // The flag is changed on a copy, so the stored instance stays as it was until
                // Update receives the new one.
                route = route.DeepClone();
                route.Enabled = true;
                _routeStore.Update(route);
                _routeStore.SaveChanges();
            }
            else
            {
                _logger.LogWarning("Route '" + route.Name + "' is already enabled");
            }

            // In the enabling branch the summary is built from the clone, so it already reports
            // the route as enabled.
            return Task.FromResult(_routeSummaryProvider.ForRoute(route));
        }
    }
}
