/*
 * Gives one connector its identity and display text; every behaviour comes from ConnectorBase.
 */
namespace PriraTor.Connectors.MelriDex.Client
{
    public class InfoRouterConnector : ConnectorBase
    {
        public override string Id => "infoRouter";
        public override string DisplayName => "infoRouter";
        public override string Description => $"Connect to {DisplayName} using the Web Services API.";
    }
}
