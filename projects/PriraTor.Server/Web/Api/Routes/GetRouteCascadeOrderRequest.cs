/*
 * Parameterless MediatR request answered by GetRouteCascadeOrderQuery with each route's cascade
 * position.
 */
using PriraTor.Server.Api.Contracts.Models;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes;

public class GetRouteCascadeOrderRequest : IRequest<RouteCascadeOrder>
{
}
