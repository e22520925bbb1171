/*
 * Declares two connectors on the SDK's ConnectorBase that differ only in identity: each supplies
 * an Id and a DisplayName, plus a Description built from that display name, and every other
 * behaviour comes from the base class.
 */
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Core.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Sdk.Service.Extensions;
using PriraTor.Connectors.MelriDex.Service.Actions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.MelriDex.Service
{
    public class MelriDexConnector : ConnectorBase
    {
        public override string Id => "MelriDex";
        public override string DisplayName => "MelriDex";
        /// <summary>
        /// With DisplayName "MelriDex" this gives "Connect to MelriDex using the Web Services API."
        /// </summary>
        public override string Description => $"Connect to {DisplayName} using the Web Services API.";
    }

    public class InfoRouterConnector : ConnectorBase
    {
        public override string Id => "infoRouter";
        public override string DisplayName => "infoRouter";
        public override string Description => $"Connect to {DisplayName} using the Web Services API.";
    }
}
