/*
 * Serves the version number of the assembly containing this controller as plain text at
 * api/version, read through reflection on each call.
 */
namespace PriraTor.Server.Web.Controllers;

using System.Reflection;
using Microsoft.AspNetCore.Mvc;

public class ServerController : ControllerBase
{
    [HttpGet(
        "api/version",
        Name = "GetVersion")]
    [Produces("application/text", Type = typeof(string))]
    public IActionResult GetVersion()
    {
        Version? version = Assembly.GetExecutingAssembly().GetName().Version;
        
        return Content(version.ToString(), "application/text");
    }
}
