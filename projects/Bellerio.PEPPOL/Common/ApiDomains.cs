/*
 * Turns a configured domain name into an enum option, and an option into the matching service base
 * URI. The two Parse overloads can be used in sequence to go from configuration text to an
 * address.
 */
using System;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Common
{
    public static class ApiDomains
    {
        public enum Options
        {
            Production,
            Development
        }

        public const string PRODUCTION = nameof(Options.Production);

        public const string DEVELOPMENT = nameof(Options.Development);

        /// <summary>
        /// Lists the accepted names in enum order.
        /// </summary>
        public static readonly string[] API_DOMAINS = {PRODUCTION, DEVELOPMENT};

        public static readonly Uri PRODUCTION_URI = new Uri("https://secure.bellerio.cloud/");

        public static readonly Uri DEVELOPMENT_URI = new Uri("https://securedev.bellerio.cloud/");


        /// <summary>
        /// The match is exact and case-sensitive against the enum member names; any other text,
        /// null included, falls to the discard arm and throws.
        /// </summary>
        public static Options Parse(string api_domain)
        {
            return api_domain switch
            {
                PRODUCTION => Options.Production,
                DEVELOPMENT => Options.Development,
                _ => throw new Exception($"API Domain '{api_domain}' is not valid")
            };
        }

        /// <summary>
        /// An enum value outside the two members, such as a cast integer, returns null instead of
        /// throwing.
        /// </summary>
        public static Uri Parse(Options api_domain)
        {
            return api_domain switch
            {
                Options.Production => PRODUCTION_URI,
                Options.Development => DEVELOPMENT_URI,
                _ => null
            };
        }
    }
}
