using PriraTor.WebServices.Authentication.ApiKey;
using PriraTor.WebServices.Identity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;

namespace PriraTor.WebServices.Authorisation
{
    /// <summary>
    /// Every action needs a user signed in by the application cookie or, when a service key is
    /// set, by the API key; the "Administrator" policy also needs the administrators' role.
    /// </summary>
    public class AuthorisationPolicyProvider : IAuthorizationPolicyProvider
    {
        public const string AdministratorPolicy = "Administrator";

        private readonly AuthorizationPolicy _defaultPolicy;
        private readonly AuthorizationPolicy _administratorPolicy;

        public AuthorisationPolicyProvider(AuthenticationOptions authentication_options)
        {
            var schemes = string.IsNullOrEmpty(authentication_options.ServiceApiKey)
                ? new[] { IdentityConstants.ApplicationScheme }
                : new[] { IdentityConstants.ApplicationScheme, ApiKeyAuthenticationOptions.AuthenticationScheme };

            _defaultPolicy = new AuthorizationPolicyBuilder(schemes).RequireAuthenticatedUser().Build();
            _administratorPolicy = new AuthorizationPolicyBuilder(schemes).RequireRole(UserRoles.Administrators).Build();
        }

        public Task<AuthorizationPolicy> GetDefaultPolicyAsync() => Task.FromResult(_defaultPolicy);

        public Task<AuthorizationPolicy> GetFallbackPolicyAsync() => Task.FromResult<AuthorizationPolicy>(null);

        public Task<AuthorizationPolicy> GetPolicyAsync(string policy_name)
        {
            return Task.FromResult(policy_name == AdministratorPolicy ? _administratorPolicy : null);
        }
    }
}
