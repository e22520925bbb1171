/*
 * Defines the three connector version names, a matching Options enum and a Parse that turns a
 * stored name into an Options value. CONNECTOR_VERSIONS holds the names in V1, V2, Cloud order.
 */
namespace PriraTor.Connectors.iManageWork.Library
{
    public static class ConnectorVersions
    {

        public const string V1 = "V1";
        public const string V2 = "V2";
        public const string CLOUD = "Cloud";

        public static readonly string [] CONNECTOR_VERSIONS = new string []
        {
            V1, V2, CLOUD,

        };

        public enum Options
        {
            V1,
            V2,
            Cloud
        }

        /// <summary>
        /// The match is exact and case-sensitive: "Cloud" parses, while "CLOUD" or null throws.
        /// </summary>
        public static Options Parse(string connector_version)
        {
            switch (connector_version)
            {
                case V1:
                    return Options.V1;
                case V2:
                    return Options.V2;
                case CLOUD:
                    return Options.Cloud;
                default:
                    throw new System.Exception($"Connector Version '{connector_version}' is not valid");
            }
        }
    }
}
