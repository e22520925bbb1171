/*
 * Handles a request to turn off one import folder connector profile on a route and returns that
 * profile as a DTO. The route is looked up and deep-cloned, and the profile is found by uid on the
 * clone. If the profile is enabled, it is switched off, and the clone is passed to Update and then
 * saved. If it is already disabled, only a warning is logged, so repeating the request changes
 * nothing.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Web.Api.Routes.Converters;
using PriraTor.Server.Web.Exceptions;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes.Commands
{
    public class DisableRouteImportConnectorProfileCommand
        : IRequestHandler<DisableRouteImportConnectorProfileRequest, ImportConnectorProfileDto>
    {
        private readonly ILogger _logger;
        private readonly IRouteStore _routeStore;

        public DisableRouteImportConnectorProfileCommand(ILogger<DisableRouteImportConnectorProfileCommand> logger,
            IRouteStore route_store)
        {
            _logger = logger;
            _routeStore = route_store;
        }

        public Task<ImportConnectorProfileDto> Handle(DisableRouteImportConnectorProfileRequest request, CancellationToken cancellation_token)
        {
            // Working on a clone keeps the stored route untouched until Update receives the
            // changed copy; an unknown route uid throws RouteNotFoundException.
            var route = _routeStore.FindByUid(request.RouteUid)?.DeepClone()
                        ?? throw new RouteNotFoundException(request.RouteUid);

            // An unknown profile uid throws a plain Exception rather than a not-found exception.
            var import_profile = route.ImportFolderConnectorProfiles.FirstOrDefault(p => p.Uid.Equals(request.ImportConnectorProfileUid))
                ?? throw new Exception("Could not find import connector profile. Uid=" + request.ImportConnectorProfileUid);

            if (import_profile.Enabled)
            {
                _logger.LogInformation("Disabling import connector profile '{ProfileName:l}' on route '{RouteName:l}'", import_profile.Name, route.Name);
                import_profile.Enabled = false;

                _routeStore.Update(route);
                _routeStore.SaveChanges();
            }
            else
            {
                _logger.LogWarning("Import connector profile '{ProfileName:l}' is already disabled on route '{RouteName:l}'", import_profile.Name, route.Name);
            }

            var mapper = new ImportConnectorProfileMapper();

            // The DTO is mapped from the clone's profile, so it shows Enabled = false in both
            // branches.
            return Task.FromResult(mapper.Map(import_profile));
        }
    }
}
