// Stands in for Ardalis.ApiEndpoints.EndpointBase: an API controller that holds a single action.
using Microsoft.AspNetCore.Mvc;

namespace Ardalis.ApiEndpoints
{
    [ApiController]
    public abstract class EndpointBase : ControllerBase
    {
    }
}
