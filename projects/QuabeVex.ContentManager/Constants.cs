namespace PriraTor.Connectors.QuabeVex.ContentManager
{
    /// <summary>
    /// Constants used for the QuabeVex Content Manager PriraTor Connector.
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// The full name of the QuabeVex Content Manager product
        /// </summary>
        public const string TRIM_PRODUCT_NAME = "QuabeVex Content Manager";
    }
}
