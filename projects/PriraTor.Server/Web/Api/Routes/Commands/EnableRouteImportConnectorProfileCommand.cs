/*
 * Handles a request to switch on one import folder connector profile of a route and returns the
 * profile as a DTO. The route is looked up and deep-cloned, and the profile is found by uid inside
 * the clone. A disabled profile is turned on, and the whole route clone is then updated and saved.
 * An already enabled profile only logs a warning, so repeating the call writes nothing.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Web.Api.Routes.Converters;
using PriraTor.Server.Web.Exceptions;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes.Commands
{
    public class EnableRouteImportConnectorProfileCommand
        : IRequestHandler<EnableRouteImportConnectorProfileRequest, ImportConnectorProfileDto>
    {
        private readonly ILogger _logger;
        private readonly IRouteStore _routeStore;

        public EnableRouteImportConnectorProfileCommand(ILogger<EnableRouteImportConnectorProfileCommand> logger,
            IRouteStore route_store)
        {
            _logger = logger;
            _routeStore = route_store;
        }

        public Task<ImportConnectorProfileDto> Handle(EnableRouteImportConnectorProfileRequest request, CancellationToken cancellation_token)
        {
            // An unknown route uid throws RouteNotFoundException; the clone is edited so the store
            // sees the change only through Update.
            var route = _routeStore.FindByUid(request.RouteUid)?.DeepClone()
                ?? throw new RouteNotFoundException(request.RouteUid);

            // An unknown profile uid throws a plain Exception.
            var import_profile = route.ImportFolderConnectorProfiles.FirstOrDefault(p => p.Uid.Equals(request.ImportConnectorProfileUid))
                ?? throw new Exception("Could not find import connector profile. Uid=" + request.ImportConnectorProfileUid);

            if (!import_profile.Enabled)
            {
                _logger.LogInformation("Enabling import connector profile '{ProfileName:l}' on route '{RouteName:l}'", import_profile.Name, route.Name);

                import_profile.Enabled = true;
                _routeStore.Update(route);
                _routeStore.SaveChanges();
            }
            else
            {
                _logger.LogWarning("Import connector profile '{ProfileName:l}' is already enabled on route '{RouteName:l}'", import_profile.Name, route.Name);
            }

            var mapper = new ImportConnectorProfileMapper();

            // The mapper reads the clone, so the result shows Enabled = true whether or not a save
            // happened.
            return Task.FromResult(mapper.Map(import_profile));
        }
    }
}
