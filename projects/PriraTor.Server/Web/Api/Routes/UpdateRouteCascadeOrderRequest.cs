/*
 * MediatR request with no reply value, carrying a list of RouteCascadeInfo entries, the same shape
 * GetRouteCascadeOrderQuery reports.
 */
using System.Collections.Generic;
using PriraTor.Server.Api.Contracts.Models;
using MediatR;

namespace PriraTor.Server.Web.Api.Routes;

public class UpdateRouteCascadeOrderRequest : IRequest
{
	public IList<RouteCascadeInfo> Routes { get; }

	public UpdateRouteCascadeOrderRequest(IList<RouteCascadeInfo> routes)
	{
		this.Routes = routes;
	}
}
