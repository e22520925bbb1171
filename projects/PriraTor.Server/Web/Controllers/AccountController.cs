/*
 * Signs users in through an external identity provider when a scheme named "EIM" is registered,
 * and otherwise sends them to the password form page. Login challenges that scheme with a callback
 * URL that carries the return URL. ExternalLoginCallback reads the external login info, maps the
 * provider's role claim to an application role, signs the user in and redirects to the return URL
 * only if it is local. Logout signs out and returns to the logged-out page.
 */
using System.Security.Claims;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.WebServices.Authorisation;
using PriraTor.WebServices.Identity;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace PriraTor.Server.Web.Controllers;

[ApiExplorerSettings(IgnoreApi = true)]
public class AccountController : ControllerBase
{
    private readonly ILogger _logger;

    private readonly IAuthenticationSchemeProvider _schemes;

    private readonly ISignInManager _signInManager;

    private readonly IUserManager _userManager;


    public AccountController(ILogger<AccountController> logger, IAuthenticationSchemeProvider schemes,
        ISignInManager signin_manager, IUserManager user_manager)
    {
        _logger = logger;
        _schemes = schemes;
        _signInManager = signin_manager;
        _userManager = user_manager;
    }


    [AllowAnonymous]
    [HttpGet("Account/Login", Name = "Login")]
    public async Task<IActionResult> Login([FromQuery] string? return_url = null)
    {
        // A missing return URL means the application root.
        return_url ??= Url.Content("~/");

        var scheme = await _schemes.GetSchemeAsync("EIM");
        if (scheme is not null)
        {
            // The return URL goes into the callback route's query, so it is still there when the
            // provider sends the browser back.
            var redirect_url = Url.Action("ExternalLoginCallback", new {return_url});
            var authentication_properties = _signInManager.ConfigureExternalAuthenticationProperties(scheme.Name, redirect_url);
            return Challenge(authentication_properties, scheme.Name);
        }

        // Without an "EIM" scheme there is nothing to challenge, so the user name and password
        // form is used instead.
        return RedirectToPage("/Account/LoginForms");
    }


    [AllowAnonymous]
    [HttpGet("Account/Logout", Name="Logout")]
    public async Task<SignOutResult> Logout()
    {
        var return_url = Url.Page("/Account/LoggedOut");
        return await _signInManager.SignOutAsync(return_url);
    }


    [AllowAnonymous]
    [HttpGet("Account/ExternalLoginCallback", Name="ExternalLoginCallback")]
    public async Task<IActionResult> ExternalLoginCallback([FromQuery] string? return_url = null)
    {
        try
        {
            var external_login_info = await _signInManager.GetExternalLoginInfoAsync();
            if (external_login_info is null)
            {
                return BadRequest(new ApiError("Could not determine external login info"));
            }

            var username = _userManager.GetUserName(external_login_info.Principal);
            if (username is null)
            {
                return BadRequest(new ApiError("Username claim is missing"));
            }

            // A principal without a role claim passes null to the mapper.
            var external_role = external_login_info.Principal.FindFirst(ClaimTypes.Role)?.Value;
            var role = RoleNameMapper.Map(external_role);
            var user = new User
            {
                Username = username,
                Role = role
            };

            var sign_in_result = await _signInManager.ExternalLoginSignInAsync(user, external_login_info.LoginProvider);

            if (sign_in_result.Succeeded)
            {
                // IsLocalUrl is false for a null URL or an off-site URL, so both cases log a
                // warning and fall back to the root.
                if (Url.IsLocalUrl(return_url))
                {
                    return LocalRedirect(return_url);
                }
                _logger.LogWarning("Return url '{ReturnUrl:l}' is not a valid local url", [return_url]);
                return LocalRedirect("~/");
            }

            return Unauthorized("External user sign-in failed");
        }
        catch (Exception ex)
        {
            // An exception from any step ends in a 400 with a fixed message, and its detail is
            // only logged.
            _logger.LogError(ex, "External login callback failed");
            return BadRequest(new ApiError("External login failed"));
        }
    }
}
