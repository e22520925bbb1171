/*
 * Options of the "ApiKey" authentication scheme: the scheme's name and one configured key.
 */
using Microsoft.AspNetCore.Authentication;

namespace PriraTor.WebServices.Authentication.ApiKey
{
    public class ApiKeyAuthenticationOptions : AuthenticationSchemeOptions
    {
        public const string AuthenticationScheme = "ApiKey";

        public string ApiKey { get; set; }
    }
}
