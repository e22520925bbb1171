/*
 * Holds route configurations for lookup by uid, update and choice of primary route. The command
 * handlers call Update for each changed route and then call SaveChanges once.
 */
using PriraTor.Configuration.Models;
using PriraTor.Routing;
using System.Collections.Generic;

namespace PriraTor.Server.Web
{
    public interface IRouteStore
    {
        IEnumerable<RouteConfiguration> Routes { get; }
     
        RouteConfiguration FindByUid(RouteUid uid);

        void Update(RouteConfiguration route);

        void SetPrimaryRoute(RouteConfiguration route = null);

        void SaveChanges();
    }
}
