namespace PriraTor.WebServices.Http
{
    public static class CustomHeaderNames
    {
        /// <summary>
        /// Carries the service API key.
        /// </summary>
        public const string ApiKey = "X-Api-Key";
    }
}
