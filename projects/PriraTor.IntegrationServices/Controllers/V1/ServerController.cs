/*
 * Serves a GET endpoint that reports the version of the assembly containing this controller, a
 * fixed supported API version range, and request counters read from the injected ServerMetrics
 * object. The controller only reads those metrics and never records into them.
 */
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Routing;
using PriraTor.WebServices.Metrics;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;
using System.Reflection;

namespace PriraTor.IntegrationServices.Controllers.V1
{
    internal class ServerController : ControllerBase
    {
        #region Construction

        /// <summary>
        /// Read fresh on each ServerInfo call and never written by this controller.
        /// </summary>
        private readonly ServerMetrics _serverMetrics;
        private readonly ILogger _logger;

        public ServerController(ServerMetrics server_metrics, ILogger<ServerController> logger)
        {
            _serverMetrics = server_metrics;
            _logger = logger;
        }

        #endregion

        #region Methods

        [HttpGet]
        [EISVersionedRoute("api/serverInfo", 1)]
        [SwaggerOperation(OperationId = "getServerInfo")]
        [SwaggerResponse(StatusCodes.Status200OK, Description = "Returns the server details and metrics", Type = typeof(ServerInfo))]
        public IActionResult ServerInfo()
        {
            // Elapsed time uses the default TimeSpan string form, while the average per request is
            // given in milliseconds with an "ms" suffix, so an average of 0.25 seconds is reported
            // as "250ms".
            var controller_info = new ServerInfo
            {
                ServerVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                MinimumApiVersion = "1",
                LatestApiVersion = "1",

                StartedAt = _serverMetrics.StartedAt,
                TotalRequests = _serverMetrics.TotalRequests,

                ElapsedTime = _serverMetrics.TotalElapsedTime.ToString(),
                AverageRequestsPerSecond = _serverMetrics.AverageCallsPerSecond,
                AverageTimePerRequest = _serverMetrics.AverageTimePerCall.TotalMilliseconds.ToString() + "ms"
            };

            return Ok(controller_info);
        }

        #endregion
    }
}
