/*
 * Builds the API route summary returned for a route configuration.
 */
using PriraTor.Configuration.Models;
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Web
{
    public interface IRouteSummaryProvider
    {
        RouteSummary ForRoute(RouteConfiguration route);
    }
}
