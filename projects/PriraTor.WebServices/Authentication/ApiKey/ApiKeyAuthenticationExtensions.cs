/*
 * Registers the API key scheme with the key that ApiKeyAuthenticationHandler checks. An empty key
 * makes that handler return no result for every request.
 */
using Microsoft.AspNetCore.Authentication;

namespace PriraTor.WebServices.Authentication.ApiKey
{
    public static class ApiKeyAuthenticationExtensions
    {
        public static AuthenticationBuilder AddApiKey(this AuthenticationBuilder builder, string api_key)
        {
            return builder.AddScheme<ApiKeyAuthenticationOptions, ApiKeyAuthenticationHandler>(ApiKeyAuthenticationOptions.AuthenticationScheme, options => options.ApiKey = api_key);
        }
    }
}
