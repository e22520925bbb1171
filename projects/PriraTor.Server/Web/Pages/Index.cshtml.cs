/*
 * Serves the index page only to users signed in through the "Identity.Application" scheme; any
 * other request gets a challenge on that same scheme.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace PriraTor.Server.Web.Pages
{
    [AllowAnonymous]
    public class IndexModel : PageModel
    {
        public IActionResult OnGet()
        {
            if (User.Identity?.IsAuthenticated == true && User.Identity.AuthenticationType == "Identity.Application")
            {
                return Page();
            }

            return Challenge(new string[]
            {
                "Identity.Application"
            });
        }
    }
}
