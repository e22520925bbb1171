/*
 * Builds the API Route contract from a route configuration, taking Uid from Meta and copying Name
 * and Enabled.
 */
using PriraTor.Configuration.Models;
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Web.Api.Routes.Converters;

internal class RouteConverter
{
	public static Route Convert(RouteConfiguration input)
	{
		return new Route
		{
			Uid = input.Meta.Uid,
			Name = input.Name,
			Enabled = input.Enabled
		};
	}
}
