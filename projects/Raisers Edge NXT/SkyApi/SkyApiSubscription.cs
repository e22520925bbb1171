using System;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi
{
    /// <summary>
    /// The connector's SKY API subscription. Its key is in no part of the tree: it is read from SKYAPI_SUBSCRIPTION_KEY
    /// (without it the header is not sent).
    /// </summary>
    internal static class SkyApiSubscription
    {
        public static Subscription Instance { get; } = new Subscription(Environment.GetEnvironmentVariable("SKYAPI_SUBSCRIPTION_KEY"));
    }
}
