/*
 * Handles browser sign-in and sign-out. Login looks for a registered "EIM" scheme. If it exists,
 * Login starts an external challenge whose callback is ExternalLoginCallback, carrying the return
 * URL along. If it does not, Login sends the browser to the login forms page. The callback reads
 * the external login info and builds a User from the username and the mapped role claim. It then
 * signs that user in through ISignInManager and redirects only to local URLs. Logout signs out and
 * sends the browser to the LoggedOut page. The intended order is Login, then the provider, then
 * ExternalLoginCallback.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System;
using System.Security.Claims;
using System.Threading.Tasks;
using PriraTor.WebServices.Authorisation;
using PriraTor.WebServices.Identity;

namespace PriraTor.IntegrationServices.Controllers
{
    /// <summary>
    /// These redirect-driven endpoints are left out of the API explorer metadata, so generated API
    /// descriptions do not list them.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class AccountController : ControllerBase
    {

        private readonly ILogger _logger;
        private readonly IAuthenticationSchemeProvider _schemes;
        private readonly ISignInManager _signInManager;
        private readonly IUserManager _userManager;

        public AccountController(
            ILogger<AccountController> logger,
            IAuthenticationSchemeProvider schemes,
             ISignInManager signin_manager,
              IUserManager user_manager)
        {
            _logger = logger;
            _schemes = schemes;
            _signInManager = signin_manager;
            _userManager = user_manager;
        }

        [HttpGet("Account/Login", Name = "Login")]
        [AllowAnonymous]
        public async Task<IActionResult> Login([FromQuery] string return_url = null)
        {
            if (return_url == null)
            {
                // With no return URL given, the user lands on the application root after signing
                // in.
                return_url = Url.Content("~/");
            }

            // A null result means no scheme named "EIM" is registered. That choice decides between
            // an external challenge and the local login forms.
            var eim_scheme = await _schemes.GetSchemeAsync("EIM");

            if (eim_scheme != null)
            {
                // The property name return_url matches the callback's query parameter, so the
                // value reaches ExternalLoginCallback after the provider round trip.
                var callback_url = Url.Action(nameof(ExternalLoginCallback), new { return_url });
                var props = _signInManager.ConfigureExternalAuthenticationProperties(eim_scheme.Name, callback_url);

                // Challenge hands control to the scheme's handler, which later returns the browser
                // to callback_url.
                return Challenge(props, eim_scheme.Name);
            }

            return RedirectToPage("/Account/LoginForms");
        }


        [HttpGet("Account/Logout", Name = "Logout")]
        [AllowAnonymous]
        public async Task<SignOutResult> Logout()
        {
            // The LoggedOut page URL is passed to sign-out as the destination once sign-out
            // completes.
            var logged_out_url = Url.Page("/Account/LoggedOut");

            return await _signInManager.SignOutAsync(logged_out_url);
        }

        [AllowAnonymous]
        [HttpGet("Account/ExternalLoginCallback", Name = "ExternalLoginCallback")]
        public async Task<IActionResult> ExternalLoginCallback([FromQuery] string return_url = null)
        {
            try
            {
                var info = await _signInManager.GetExternalLoginInfoAsync();

                // Null when no external login state is present, for example when the callback is
                // requested directly without a challenge.
                if (info == null)
                {
                    return BadRequest("Could not determine external login info");
                }

                var username = _userManager.GetUserName(info.Principal);

                if (username == null)
                {
                    return BadRequest("Username claim is missing");
                }

                // A missing role claim passes null to RoleNameMapper.Map.
                var role = RoleNameMapper.Map(info.Principal.FindFirst(System.Security.Claims.ClaimTypes.Role)?.Value);

                var user = new User()
                {
                    Username = username,
                    Role = role
                };

                var result = await _signInManager.ExternalLoginSignInAsync(user, info.LoginProvider);

                if (result.Succeeded)
                {
                    // Url.IsLocalUrl is false for null, empty or absolute URLs to other hosts. For
                    // example, "/reports" is followed, while an absolute URL to another host falls
                    // back to the root with a warning.
                    if (Url.IsLocalUrl(return_url))
                    {
                        return LocalRedirect(return_url);
                    }
                    else
                    {
                        _logger.LogWarning("Return url '{ReturnUrl:l}' is not a valid local url", return_url);

                        return LocalRedirect("~/");
                    }
                }


                // Reached when ExternalLoginSignInAsync reports no success.
                return Unauthorized("External user sign-in failed");
            }
            catch (Exception E)
            {
                // Any exception during the callback is logged and becomes a 400 response with a
                // generic message.
                _logger.LogError(E, "External login callback failed");

                return BadRequest("External login failed");
            }
        }
    }
}
