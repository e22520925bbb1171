using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.WebServices.Authentication.IdentityManagement
{
    public static class IdentityManagementAuthenticationExtensions
    {
        /// <summary>
        /// Scheme name the account controllers look for to offer identity provider sign-in.
        /// </summary>
        public const string AuthenticationScheme = "EIM";

        /// <summary>
        /// Adds OpenID Connect sign-in; the provider's user lands in the external cookie, from
        /// which the account controller signs in the application user.
        /// </summary>
        public static AuthenticationBuilder AddIdentityManagementAuthentication(this AuthenticationBuilder builder, IdentityManagementOptions options)
        {
            return builder.AddOpenIdConnect(AuthenticationScheme, oidc_options =>
            {
                oidc_options.SignInScheme = IdentityConstants.ExternalScheme;
                oidc_options.Authority = options.Authority;
                oidc_options.ClientId = options.ClientId;
                oidc_options.ClientSecret = options.ClientSecret;
                oidc_options.ResponseType = "code";
            });
        }
    }
}
