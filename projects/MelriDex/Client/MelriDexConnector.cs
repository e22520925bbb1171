namespace PriraTor.Connectors.MelriDex.Client
{
    /// <summary>
    /// Both client connectors share all behaviour from the base class and differ only in identity and display text,
    /// as the service ones do.
    /// </summary>
    public class MelriDexConnector : ConnectorBase
    {
        public override string Id => "MelriDex";
        public override string DisplayName => "MelriDex";
        public override string Description => $"Connect to {DisplayName} using the Web Services API.";
    }
}
