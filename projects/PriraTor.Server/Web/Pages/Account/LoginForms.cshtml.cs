using PriraTor.WebServices.Identity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace PriraTor.Server.Web.Pages.Account
{
    /// <summary>
    /// The sign-in form Account/Login sends a browser to when no identity provider is set up: the user name and password
    /// are checked by the sign-in manager, which then issues the application cookie; a wrong pair is shown as an error.
    /// </summary>
    [AllowAnonymous]
    public class LoginFormsModel : PageModel
    {
        private readonly ISignInManager _signInManager;

        public LoginFormsModel(ISignInManager signin_manager)
        {
            _signInManager = signin_manager;
        }

        [BindProperty]
        public string Username { get; set; }

        [BindProperty]
        public string Password { get; set; }

        public string ErrorMessage { get; private set; }

        public void OnGet()
        {
        }

        public async Task<IActionResult> OnPostAsync()
        {
            var result = await _signInManager.PasswordSignInAsync(Username, Password);
            if (result.Succeeded)
            {
                return LocalRedirect("~/");
            }

            ErrorMessage = "Invalid user name or password.";
            return Page();
        }
    }
}
