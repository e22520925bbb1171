/*
 * Rebuilds the route cascade from a request listing routes with an order, enabled flag and
 * document limit. Routes whose Order is above -1 form a chain sorted by Order. The first route in
 * the chain becomes the primary route, and each chained route except the last points at the next
 * one. Every listed route is deep-cloned, given its cascade reference, Enabled flag and cascade
 * import document limit, and updated. A single SaveChanges follows, and the ordered uid list is
 * then handed to the route chain manager.
 */
using PriraTor.Configuration.Models;
using PriraTor.Routing;
using PriraTor.Server.Web.Exceptions;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes.Commands
{
    public class UpdateRouteCascadeOrderCommand : IRequestHandler<UpdateRouteCascadeOrderRequest>
    {
        private readonly ILogger _logger;
        private readonly IRouteStore _routeStore;
        private readonly RouteChainManager _routeChainManager;

        public UpdateRouteCascadeOrderCommand(ILogger<UpdateRouteCascadeOrderCommand> logger, IRouteStore route_store, RouteChainManager route_chain_manager)
        {
            _logger = logger;
            _routeStore = route_store;
            _routeChainManager = route_chain_manager;
        }

        public Task Handle(UpdateRouteCascadeOrderRequest request, CancellationToken cancellation_token)
        {
            // For example, Orders 2, -1 and 0 give a chain of the Order 0 route then the Order 2
            // route, and the -1 route is left out.
            var ordered_routes = request.Routes
                .Where(r => r.Order > -1) // omit unordered routes
                .OrderBy(r => r.Order)
                .ToList();

            var route_ordered_uids = ordered_routes.Select(r => new RouteUid(r.Uid)).ToArray();

            // update the targeted primary route

            if (ordered_routes.Any())
            {
                var primary_route_uid = route_ordered_uids.First();
                var primary_route = _routeStore.FindByUid(primary_route_uid)
                    ?? throw new RouteNotFoundException(primary_route_uid);

                _routeStore.SetPrimaryRoute(primary_route);
            }
            else
            {
                // With no ordered routes, SetPrimaryRoute is called with its default null
                // argument.
                _routeStore.SetPrimaryRoute();
            }

            // update cascades

            foreach (var info in request.Routes)
            {
                var route = _routeStore.FindByUid(info.Uid)?.DeepClone()
                    ?? throw new RouteNotFoundException(info.Uid);

                // The list holds the same info objects as request.Routes, so unordered routes get
                // -1 here.
                var index = ordered_routes.IndexOf(info);

                // Unordered routes and the last route of the chain fall through to an empty
                // cascade reference, which ends the chain there.
                if (index > -1 && index < ordered_routes.Count - 1)
                {
                    var following_uid = ordered_routes[index + 1].Uid;
                    var following_route = _routeStore.FindByUid(following_uid)
                        ?? throw new RouteNotFoundException(following_uid);

                    route.CascadedRoute = new NamedObjectReference<RouteConfiguration>()
                    {
                        Name = following_route.Name ?? string.Empty,
                        Uid = following_route.Meta.Uid ?? string.Empty
                    };
                }
                else
                {
                    route.CascadedRoute = NamedObjectReference<RouteConfiguration>.EmptyReference;
                }

                if (info.Enabled != route.Enabled)
                {
                    _logger.LogInformation($"Setting route '{route.Name}' Enabled = {info.Enabled}");
                    route.Enabled = info.Enabled;
                }

                if (info.DocumentLimit != route.CascadedRouteImportDocLimit)
                {
                    _logger.LogInformation($"Setting route '{route.Name}' CascadedRouteImportDocLimit = {info.DocumentLimit}");
                    route.CascadedRouteImportDocLimit = info.DocumentLimit;
                }

                // apply the update

                _routeStore.Update(route);
            }

            _logger.LogInformation("Saving route cascade changes to settings");
            _routeStore.SaveChanges();

            // commit route chain changes

            _logger.LogInformation("Committing chained route order");
            // This is assigned only after SaveChanges; an exception thrown in the loop leaves it
            // as it was, though SetPrimaryRoute will already have run.
            _routeChainManager.Current = route_ordered_uids;

            return Task.CompletedTask;
        }
    }
}
