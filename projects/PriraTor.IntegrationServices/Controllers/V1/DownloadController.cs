/*
 * Exposes a connector's download actions over HTTP as a sequence of calls: a client lists the
 * download actions and their setting definitions, opens a content stream, reads it whole or in
 * chunks, then closes it. The discovery and open endpoints run through the base class's
 * ExecuteRequestAsync, which resolves the integration, checks its license and hands the callback
 * an operation context and, where asked, an IDownload action provider. OpenStream stores the
 * connector's stream in the shared IDownloadManager and returns a token. The read and close
 * endpoints reach the stream only through that token and never go through the connector pipeline.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Integrations.Connectors.Service;
using PriraTor.Integrations.Connectors.Service.Extensions;
using PriraTor.Connectors.Manifest.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using Microsoft.AspNetCore.Mvc;
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Extensions;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Routing;
using PriraTor.IntegrationServices.Contracts.V1.Request;
using PriraTor.IntegrationServices.Contracts.V1.Response;
using PriraTor.IntegrationServices.Services;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;
using ContractModels = PriraTor.IntegrationServices.Contracts.V1;
using StatusCodes = Microsoft.AspNetCore.Http.StatusCodes;

namespace PriraTor.IntegrationServices.Controllers.V1
{
    /// <summary>
    /// Every endpoint is nested under the integration id taken from the route.
    /// </summary>
    [Route("api/integrations/{id}/download")]
    internal class DownloadController : IntegrationControllerBase
    {
        /// <summary>
        /// Holds opened content streams between requests, keyed by the token that OpenStream
        /// returns. ReadStream, ReadStreamChunk and CloseStream reach streams only through it.
        /// </summary>
        private readonly IDownloadManager _downloadManager;

        public DownloadController(IIntegrationsManager integrations_manager, IDownloadManager download_manager, ILogger<DownloadController> logger)
            : base(integrations_manager, logger)
        {
            _downloadManager = download_manager;
        }

        [HttpGet]
        [EISVersionedRoute("actions", 1)]
        [SwaggerOperation(OperationId = "getDownloadActions")]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Returns the supported action providers", Type = typeof(IEnumerable<ActionInfo>))]
        [SwaggerResponse(StatusCodes.Status404NotFound, description: "Returned when the integration id cannot be found")]
        public Task<IActionResult> GetDownloadSettings(string id)
        {
            // Lists every IDownload action descriptor the connector offers as id, name and
            // description, so a client can pick an action_id for the other endpoints. No plugin
            // callback is passed, so an upload-plugin id gets 400.
            return ExecuteRequestAsync(id, (connector, operation_context, context) =>
            {
                var results = operation_context.GetActionDescriptorsOfType<IDownload>().Select(descriptor => new ActionInfo
                {
                    Id = descriptor.Id,
                    Name = descriptor.Name,
                    Description = descriptor.Description
                });
                return Task.FromResult((IActionResult) Ok(results));
            });
        }

        [HttpGet]
        [EISVersionedRoute("settings", 1)]
        [SwaggerOperation(OperationId = "getDownloadSettings")]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Returns the download settings definitions", Type = typeof(IEnumerable<Setting>))]
        [SwaggerResponse(StatusCodes.Status404NotFound, description: "Returned when the integration id cannot be found")]
        public Task<IActionResult> GetDownloadSettings(string id, [FromQuery] string action_id = null)
        {
            // Resolves the IDownload provider for action_id and returns its setting definitions
            // with defaults applied. This is the shape a client fills in and sends back as
            // DownloadSettings to OpenStream.
            return ExecuteRequestAsync<IDownload>(id, action_id, (connector, operation_context, action_provider, context) =>
            {
                var settings = new ConnectorSettings(_logger);
                action_provider.SettingDefinitions(context, settings);
                settings.ApplyDefaults();
                // Password values go out Base64 encoded, and OpenStream reads them back with
                // Base64Decode, so a client can return the values in the same form it received
                // them.
                var models = settings.ToSettingsModels(IntegrationPasswordTransform.Base64Encode);
                return Task.FromResult((IActionResult) Ok(models));
            });
        }

        [HttpPost]
        [EISVersionedRoute("openStream", 1)]
        [SwaggerOperation(OperationId = "openStream")]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Returns a token for the opened stream", Type = typeof(OpenContentStreamResponse))]
        [SwaggerResponse(StatusCodes.Status404NotFound, description: "Returned when the integration id cannot be found")]
        public Task<IActionResult> OpenStream(string id, [FromBody] OpenContentStreamRequest request, [FromQuery] string action_id = null, CancellationToken cancellation_token = default)
        {
            // Builds two settings sets, each by declaring definitions first and then populating
            // them from the request. The operation context declares the connection settings, and
            // the action provider declares the download settings.
            return ExecuteRequestAsync<IDownload>(id, action_id, async (connector, operation_context, action_provider, context) =>
            {
                _logger.LogInformation("Populating connection settings");
                var connection_settings = new ConnectorSettings(_logger);
                operation_context.ConnectionSettings(context, connection_settings);
                connection_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);
                var client_authentication = request.ClientAuthorisation.ConvertToClientAuthorisationNonNull();

                _logger.LogInformation("Populating download settings");
                var download_settings = new ConnectorSettings(_logger);
                action_provider.SettingDefinitions(context, download_settings);
                download_settings.Populate(request.DownloadSettings, IntegrationPasswordTransform.Base64Decode);


                _logger.LogInformation($"Calling GetContentStream() - Id={request.NodeId}");
                // The cancellation token bound to the HTTP request is passed through to the
                // connector's fetch.
                var result = await action_provider.GetContentStreamAsync(context, connection_settings, client_authentication, download_settings, request.NodeId, cancellation_token);
                using (result.ContentStream)
                {
                    // Only an Ok status registers the stream with the download manager. The token
                    // it returns is the handle that the read and close endpoints expect.
                    if (result.Status == PriraTor.Connectors.Sdk.Service.StatusCodes.Ok)
                    {
                        var response = new OpenContentStreamResponse
                        {
                            StatusCode = ContractModels.Response.StatusCode.Ok,
                            FileName = result.FileName,
                            ContentLength = result.ContentLength,
                            Token = _downloadManager.Add(result.FileName, result.ContentStream)
                        };                        

                        return Ok(response);
                    }

                    // Failures still return HTTP 200. The connector's status is mapped into the
                    // response's StatusCode alongside its errors, and no token is issued, so
                    // nothing is registered with the download manager.
                    var response2 = new OpenContentStreamResponse
                    {
                        StatusCode = result.Status.ToStatusCode(),
                        FileName = null,
                        ContentLength = 0,
                        Token = null,
                        Errors = result.Errors
                    };

                    return Ok(response2);
                }
            });
        }

        [HttpPost]
        [EISVersionedRoute("readStream", 1)]
        [Produces("application/octet-stream", Type = typeof(FileResult))]
        [SwaggerOperation(OperationId = "readStream", Summary = "Returns the entire content stream")]
        [SwaggerResponse(StatusCodes.Status404NotFound, description: "Returned when the content stream token does not exist or has expired")]
        public IActionResult ReadStream(string id, [FromBody] ReadContentStreamRequest request)
        {
            // Returns the whole stream in one response by reading from position 0 for its full
            // length. The file name is the one recorded when the token was issued. A
            // KeyNotFoundException becomes 404, and any other exception becomes 500 with the
            // exception as the body.
            try
            {
                var stream = _downloadManager.Get(request.Token);
                var data = stream.ReadStream(0, (int)stream.Length);
                return File(data, "application/octet-stream", stream.OriginalFilename);               
            }
            catch (KeyNotFoundException ex)
            {
                _logger.LogError("{ex}", ex);
                return NotFound();
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
                return StatusCode(StatusCodes.Status500InternalServerError, ex);
            }
        }

        [HttpPost]
        [EISVersionedRoute("readStreamChunk", 1)]
        [SwaggerOperation(OperationId = "readStreamChunk")]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Returns the requested contents from the content stream", Type = typeof(ReadContentStreamChunkResponse))]
        [SwaggerResponse(StatusCodes.Status404NotFound, description: "Returned when the content stream token does not exist or has expired")]
        public IActionResult ReadStreamChunk(string id, [FromBody] ReadContentStreamChunkRequest request)
        {
            try
            {
                // The token is looked up before the arguments are checked, so a missing token goes
                // to the catch blocks even when Position or Length is negative.
                var stream = _downloadManager.Get(request.Token);
                if (request.Position < 0 || request.Length < 0)
                    return BadRequest("Position and Length must not be negative");
                // Clamps the read to the bytes left after Position. For a 100-byte stream,
                // Position 90 with Length 50 reads 10 bytes, and Position 150 reads 0 bytes
                // instead of failing.
                var length = (int)Math.Min(request.Length, Math.Max(0, stream.Length - request.Position));
                var data = stream.ReadStream(request.Position, length);
                var response = new ReadContentStreamChunkResponse
                {
                    Content = data
                };
                return Ok(response);
            }
            catch (KeyNotFoundException ex)
            {
                _logger.LogError("{ex}", ex);
                return NotFound();
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
                return StatusCode(StatusCodes.Status500InternalServerError, ex);
            }         
        }

        [HttpPost]
        [EISVersionedRoute("closeStream", 1)]
        [SwaggerOperation(OperationId = "closeStream")]
        [SwaggerResponse(StatusCodes.Status404NotFound, description: "Returned when the content stream token does not exist or has expired")]
        public IActionResult CloseStream(string id, [FromBody] CloseContentStreamRequest request)
        {
            try
            {
                // Ends the open, read and close sequence for this token. A KeyNotFoundException
                // from the manager maps to 404, as in the read endpoints.
                _downloadManager.Remove(request.Token);
                return Ok();
            }
            catch (KeyNotFoundException ex)
            {
                _logger.LogError("{ex}", ex);
                return NotFound();
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
                return StatusCode(StatusCodes.Status500InternalServerError, ex);
            }         
        }
    }
}
