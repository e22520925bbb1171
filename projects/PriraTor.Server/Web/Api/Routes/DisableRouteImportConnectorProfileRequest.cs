/*
 * MediatR request naming a route by uid and one of its import connector profiles by string uid,
 * answered with that profile's DTO.
 */
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Models;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes;

public class DisableRouteImportConnectorProfileRequest : IRequest<ImportConnectorProfileDto>
{
	public RouteUid RouteUid { get; }

	public string ImportConnectorProfileUid { get; }

	public DisableRouteImportConnectorProfileRequest(RouteUid route_uid, string import_connector_profile_uid)
	{
		RouteUid = route_uid;
		ImportConnectorProfileUid = import_connector_profile_uid;
	}
}
