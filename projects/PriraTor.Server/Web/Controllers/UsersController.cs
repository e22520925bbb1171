/*
 * Returns the calling user's details as a UserInfo, built by converting the request's
 * ClaimsPrincipal, with a 401 response declared for unauthenticated callers.
 */
namespace PriraTor.Server.Web.Controllers;

using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using Microsoft.AspNetCore.Mvc;

public class UsersController : ControllerBase
{
    [HttpGet(
        "api/users/me",
        Name = "GetCurrentUserInfo")]
    [ProducesResponseType(200, Type = typeof(UserInfo))]
    [ProducesResponseType(401, Type = typeof(ApiError))]
    public IActionResult GetCurrentUser()
    {
        return Ok(ClaimsPrincipalToUserInfoConverter.Convert(User));
    }
}
