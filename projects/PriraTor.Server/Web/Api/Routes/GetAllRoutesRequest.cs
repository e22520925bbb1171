/*
 * Parameterless MediatR request for every stored route, answered by GetAllRoutesQuery.
 */
using PriraTor.Server.Api.Contracts.Responses;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes;

public class GetAllRoutesRequest : IRequest<RouteListResponse>
{
}
