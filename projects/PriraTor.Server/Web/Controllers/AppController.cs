/*
 * Returns, to any caller including anonymous ones, whether the request is authenticated, the
 * current user converted from the request's claims, and the name, description and instance number
 * of the injected server identification.
 */
using PriraTor.Server.Api.Contracts.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

using System.Security.Claims;

namespace PriraTor.Server.Web.Controllers;

public class AppController : ControllerBase
{
    [AllowAnonymous]
    [HttpGet("app/info", Name = "GetAppInfo")]
    [Produces(contentType: "application/json", Type = typeof(AppInfo))]
    public IActionResult GetAppInfo([FromServices] IServerIdentification server_identification)
    {
        // IsAuthenticated falls back to false when the principal has no identity at all.
        return Ok(new AppInfo
        {
            IsAuthenticated = User.Identity?.IsAuthenticated ?? false,
            CurrentUser = ClaimsPrincipalToUserInfoConverter.Convert(User),
            ServerIdentification = new ServerIdentificationDto
            {
                Name = server_identification.Name,
                Description = server_identification.Description,
                InstanceNumber = server_identification.InstanceNumber
            }
        });
    }
}
