/*
 * A versioned route whose version key is the X-EIS-Api-Version header, with 1 as its default
 * version. CommonHeadersFilter documents the same header and default.
 */
#nullable enable

using PriraTor.WebServices.Routing;

namespace PriraTor.IntegrationServices.Routing
{
    public class EISVersionedRoute : VersionedRoute
    {
        internal EISVersionedRoute(string template, int version)
            : base(template, version)
        {
        }

        public override string VersionHeaderKey => "X-EIS-Api-Version";

        public override int DefaultVersion => 1;
    }
}
