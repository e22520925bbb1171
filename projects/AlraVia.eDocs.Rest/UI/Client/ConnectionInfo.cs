namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Client
{
    /// <summary>The library and user a client is signed in to.</summary>
    public class ConnectionInfo
    {
        public string Library { get; set; }

        public string UserId { get; set; }
    }
}
