using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.WebServices.Authentication
{
    /// <summary>
    /// The two cookies of a server: "Identity.Application" holds the signed-in user, and
    /// "Identity.External" holds an identity provider's user until the sign-in callback.
    /// </summary>
    public static class CookieAuthenticationExtensions
    {
        public static AuthenticationBuilder AddApplicationCookie(this AuthenticationBuilder builder, string cookie_name)
        {
            return builder.AddCookie(IdentityConstants.ApplicationScheme, options => options.Cookie.Name = cookie_name);
        }

        public static AuthenticationBuilder AddExternalCookie(this AuthenticationBuilder builder)
        {
            return builder.AddCookie(IdentityConstants.ExternalScheme, options =>
            {
                options.Cookie.Name = IdentityConstants.ExternalScheme;
                options.ExpireTimeSpan = TimeSpan.FromMinutes(5);
            });
        }
    }
}
