using System;

namespace PriraTor.Connectors.SharePoint.Authentication
{
    /// <summary>
    /// The tenant's authorisation and token endpoints; Microsoft identity platform v2.0.
    /// </summary>
    public class AzureAdEndpointBuilder
    {
        private readonly string _base;

        public AzureAdEndpointBuilder(AzureAdTenant tenant)
        {
            _base = "https://login.microsoftonline.com/" + (string)tenant + "/oauth2/v2.0/";
        }

        public Uri GetAuthorisationEndpoint() => new Uri(_base + "authorize");

        public Uri GetTokenEndpoint() => new Uri(_base + "token");
    }
}
