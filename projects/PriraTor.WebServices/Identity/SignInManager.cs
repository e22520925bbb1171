using System.Security.Claims;
using PriraTor.WebServices.Authentication.IdentityManagement;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using SignInResult = Microsoft.AspNetCore.Identity.SignInResult;

namespace PriraTor.WebServices.Identity
{
    /// <summary>
    /// Signs users in and out of the current request's application cookie.
    /// </summary>
    public class SignInManager : ISignInManager
    {
        private const string LoginProviderKey = "LoginProvider";

        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IAuthenticationSchemeProvider _schemes;
        private readonly IUserManager _userManager;

        public SignInManager(IHttpContextAccessor http_context_accessor, IAuthenticationSchemeProvider schemes, IUserManager user_manager)
        {
            _httpContextAccessor = http_context_accessor;
            _schemes = schemes;
            _userManager = user_manager;
        }

        private HttpContext Context => _httpContextAccessor.HttpContext;

        public AuthenticationProperties ConfigureExternalAuthenticationProperties(string provider, string redirect_url)
        {
            var properties = new AuthenticationProperties { RedirectUri = redirect_url };
            properties.Items[LoginProviderKey] = provider;
            return properties;
        }

        public async Task<ExternalLoginInfo> GetExternalLoginInfoAsync()
        {
            var result = await Context.AuthenticateAsync(IdentityConstants.ExternalScheme);
            if (!result.Succeeded || result.Properties?.Items.TryGetValue(LoginProviderKey, out var provider) != true)
            {
                return null;
            }

            var provider_key = result.Principal.FindFirst(ClaimTypes.NameIdentifier)?.Value;
            return new ExternalLoginInfo(result.Principal, provider, provider_key, provider);
        }

        /// <summary>
        /// Replaces the external cookie by an application cookie holding the user's name and role.
        /// </summary>
        public async Task<SignInResult> ExternalLoginSignInAsync(User user, string login_provider)
        {
            await Context.SignOutAsync(IdentityConstants.ExternalScheme);
            return await ApplicationSignInAsync(user, new Claim(ClaimTypes.AuthenticationMethod, login_provider));
        }

        /// <summary>
        /// An application cookie holding the name and role of the user whose password the user manager knows.
        /// </summary>
        public async Task<SignInResult> PasswordSignInAsync(string username, string password)
        {
            var user = _userManager.FindUser(username, password);
            if (user is null)
            {
                return SignInResult.Failed;
            }

            return await ApplicationSignInAsync(user);
        }

        /// <summary>The application cookie holding the user's name and role, and the other claims given.</summary>
        private async Task<SignInResult> ApplicationSignInAsync(User user, params Claim[] claims)
        {
            var identity = new ClaimsIdentity(new[]
            {
                new Claim(ClaimTypes.Name, user.Username),
                new Claim(ClaimTypes.Role, user.Role)
            }.Concat(claims), IdentityConstants.ApplicationScheme);

            await Context.SignInAsync(IdentityConstants.ApplicationScheme, new ClaimsPrincipal(identity));

            return SignInResult.Success;
        }

        /// <summary>
        /// Signs out of both cookies and, when configured, the identity provider, then returns to return_url.
        /// </summary>
        public async Task<SignOutResult> SignOutAsync(string return_url)
        {
            var schemes = new List<string> { IdentityConstants.ApplicationScheme, IdentityConstants.ExternalScheme };
            if (await _schemes.GetSchemeAsync(IdentityManagementAuthenticationExtensions.AuthenticationScheme) is not null)
            {
                schemes.Add(IdentityManagementAuthenticationExtensions.AuthenticationScheme);
            }

            return new SignOutResult(schemes, new AuthenticationProperties { RedirectUri = return_url });
        }
    }
}
