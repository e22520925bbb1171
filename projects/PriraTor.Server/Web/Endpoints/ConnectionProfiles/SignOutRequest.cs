/*
 * Binds the input for signing a connection profile out: the profile uid from the route and the
 * return_url value from the query string.
 */
using PriraTor.Integrations.TokenServices;
using PriraTor.Server.Api.Contracts.Responses;

using Ardalis.ApiEndpoints;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;

namespace PriraTor.Server.Web.Endpoints.ConnectionProfiles;

public class SignOutRequest
{
	[FromRoute(Name = "uid")]
	public required string Uid { get; init; }

	[FromQuery(Name = "return_url")]
	public required string ReturnUrl { get; init; }
}
