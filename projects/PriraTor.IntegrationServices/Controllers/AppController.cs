/*
 * Answers anonymously whether the current request is authenticated. It also returns the caller's
 * user info, converted from the claims principal, and the server's name, description and instance
 * number.
 */
using PriraTor.IntegrationServices.Contracts.Internal;
using PriraTor.IntegrationServices.Converters;
using PriraTor.WebServices.Identity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace PriraTor.IntegrationServices.Controllers;

public class AppController : ControllerBase
{
    [AllowAnonymous]
    [Produces("application/json", Type = typeof(AppInfo))]
    [HttpGet("app/info", Name = "GetAppInfo")]
    public IActionResult GetAppInfo([FromServices] IServerIdentification server_identification)
    {
        // A null identity counts as not authenticated. Anonymous callers still get CurrentUser
        // built from User.
        return Ok(new AppInfo()
        {
            IsAuthenticated = User.Identity?.IsAuthenticated ?? false,
            CurrentUser = ClaimsPrincipalToUserInfoConverter.Convert(User),
            ServerIdentification = new ServerIdentificationDto()
            {
                Name = server_identification.Name,
                Description = server_identification.Description,
                InstanceNumber = server_identification.InstanceNumber
            },
        });
    }
}
