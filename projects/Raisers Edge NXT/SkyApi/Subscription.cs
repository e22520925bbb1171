namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi
{
    /// <summary>
    /// The API subscription a client's requests are made under; its key goes in every request's Bb-Api-Subscription-Key header.
    /// </summary>
    public class Subscription
    {
        public Subscription(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}
