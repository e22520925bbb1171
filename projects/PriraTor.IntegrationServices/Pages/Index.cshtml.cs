/*
 * Serves the index page only to users signed in through the "Identity.Application" scheme. Anyone
 * else, including a user authenticated by some other scheme, gets a challenge for that scheme
 * instead.
 */
#nullable disable

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace PriraTor.IntegrationServices.Pages
{
    [AllowAnonymous]
    public class IndexModel : PageModel
    {
        public IActionResult OnGet()
        {
            if (HttpContext.User.Identity?.IsAuthenticated == true &&
                HttpContext.User.Identity.AuthenticationType == "Identity.Application")
            {
                return Page();
            }
            else
            {
                return Challenge("Identity.Application");
            }
        }
    }
}
