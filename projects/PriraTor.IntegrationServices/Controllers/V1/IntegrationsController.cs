/*
 * Lists and looks up the integrations the integrations manager knows about, showing connectors and
 * upload plugins as a single set of IntegrationInfo records. Get maps both collections into
 * records and merges them, sorted by Id. GetId checks connectors before upload plugins, so an id
 * found in both collections resolves to the connector. Two private GetIntegrationInfo overloads do
 * the mapping. The upload-plugin overload sets SupportsUpload to true and leaves the other
 * capability flags unset.
 */
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Plugins;
using PriraTor.IntegrationServices.Routing;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;

namespace PriraTor.IntegrationServices.Controllers.V1;

internal class IntegrationsController: ControllerBase
{
    private readonly IIntegrationsManager _integrationsManager;

    private readonly Microsoft.Extensions.Logging.ILogger _logger;

    public IntegrationsController(IIntegrationsManager integrations_manager, ILogger<IntegrationsController> logger)
    {
        _integrationsManager = integrations_manager;
        _logger = logger;
    }

    [HttpGet]
    [EISVersionedRoute("api/integrations", 1)]
    [SwaggerOperation(OperationId = "getIntegrations")]
    [SwaggerResponse(200, "Returns the details of all available integrations", typeof(IEnumerable<IntegrationInfo>))]
    public IActionResult Get()
    {
        _logger.LogInformation("Getting integration ids unfiltered");

        // Select and Concat are deferred, so the mapping runs only when the response body is
        // enumerated for serialisation, not on this line.
        var connectors = _integrationsManager.Connectors.Select((connector) => GetIntegrationInfo(connector));
        var uploaders = _integrationsManager.UploadPlugins.Select((plugin) => GetIntegrationInfo(plugin));
        // Ids found in both collections are not merged: both records appear next to each other
        // after sorting.
        var result = connectors.Concat(uploaders).OrderBy((i) => i.Id);

        return Ok(result);
    }

    [HttpGet]
    [EISVersionedRoute("api/integrations/{id}", 1)]
    [SwaggerOperation(OperationId = "getIntegrationById")]
    [SwaggerResponse(200, "Returns the details of the requested integration", typeof(IntegrationInfo))]
    [SwaggerResponse(404, "Returned when the integration id cannot be found")]
    public IActionResult GetId(string id)
    {
        // A null or empty id returns 400 before either collection is queried.
        if (string.IsNullOrEmpty(id))
        {
            return BadRequest("Integration Id is required");
        }
        else if (_integrationsManager.Connectors.ContainsId(id))
        {
            var info = GetIntegrationInfo(_integrationsManager.Connectors[id]);
            return Ok(info);
        }
        else if (_integrationsManager.UploadPlugins.ContainsId(id))
        {
            var info = GetIntegrationInfo(_integrationsManager.UploadPlugins[id]);
            return Ok(info);
        }

        // Reached only when the id is in neither collection, and the response echoes the requested
        // id back.
        return NotFound($"Integration Id '{id}' does not exist");
    }

    private static IntegrationInfo GetIntegrationInfo(PriraTor.Integrations.Connectors.Service.Connector connector)
    {
        return new()
        {
            Id = connector.Id,
            DisplayName = connector.DisplayName,
            IsLicensed = connector.IsLicensed,
            SupportsBrowse = connector.SupportsBrowse,
            SupportsDownload = connector.SupportsDownload,
            SupportsLookup = connector.SupportsLookup,
            SupportsSearch = connector.SupportsSearch,
            SupportsUpload = connector.SupportsUpload
        };
    }

    /// <summary>
    /// Upload plugins carry no capability flags of their own, so only upload support is set and
    /// browse, download, lookup and search stay unset.
    /// </summary>
    private static IntegrationInfo GetIntegrationInfo(UploadPlugin plugin)
    {
        return new()
        {
            Id = plugin.Id,
            DisplayName = plugin.DisplayName,
            IsLicensed = plugin.IsLicensed,
            SupportsUpload = true
        };
    }
}
