// Stands in for Ardalis.ApiEndpoints.EndpointBaseSync: the builder of synchronous endpoints, by request and result.
using Microsoft.AspNetCore.Mvc;

namespace Ardalis.ApiEndpoints
{
    public static class EndpointBaseSync
    {
        public static class WithRequest<TRequest>
        {
            public abstract class WithActionResult : EndpointBase
            {
                public abstract ActionResult Handle(TRequest request);
            }
        }
    }
}
