using System.Security.Claims;
using System.Text.Encodings.Web;
using PriraTor.WebServices.Http;
using PriraTor.WebServices.Identity;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace PriraTor.WebServices.Authentication.ApiKey
{
    /// <summary>
    /// Signs in a caller whose X-Api-Key header equals the configured service key, as the service
    /// user in the administrators' role. No header means no result, so other schemes may still
    /// sign the caller in.
    /// </summary>
    internal class ApiKeyAuthenticationHandler : AuthenticationHandler<ApiKeyAuthenticationOptions>
    {
        public ApiKeyAuthenticationHandler(IOptionsMonitor<ApiKeyAuthenticationOptions> options, ILoggerFactory logger, UrlEncoder encoder)
            : base(options, logger, encoder)
        {
        }

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            if (string.IsNullOrEmpty(Options.ApiKey) || !Request.Headers.TryGetValue(CustomHeaderNames.ApiKey, out var api_key))
            {
                return Task.FromResult(AuthenticateResult.NoResult());
            }

            if (!string.Equals(api_key.ToString(), Options.ApiKey, StringComparison.Ordinal))
            {
                return Task.FromResult(AuthenticateResult.Fail("Invalid API key"));
            }

            var identity = new ClaimsIdentity(new[]
            {
                new Claim(ClaimTypes.Name, "Service"),
                new Claim(ClaimTypes.Role, UserRoles.Administrators)
            }, Scheme.Name);

            return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(identity), Scheme.Name)));
        }
    }
}
