using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using SignInResult = Microsoft.AspNetCore.Identity.SignInResult;

namespace PriraTor.WebServices.Identity
{
    public interface ISignInManager
    {
        AuthenticationProperties ConfigureExternalAuthenticationProperties(string provider, string redirect_url);

        /// <summary>
        /// The identity provider's user from the external cookie; null when there is none.
        /// </summary>
        Task<ExternalLoginInfo> GetExternalLoginInfoAsync();

        Task<SignInResult> ExternalLoginSignInAsync(User user, string login_provider);

        /// <summary>
        /// Signs a local user in with the application cookie when the user manager knows the password.
        /// </summary>
        Task<SignInResult> PasswordSignInAsync(string username, string password);

        Task<SignOutResult> SignOutAsync(string return_url);
    }
}
