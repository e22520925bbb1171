/*
 * Resolves any placeholder text as a property path on one ECM object, which is fetched once on
 * first use and cached for later calls.
 */
using PriraTor.Connectors.Shared.Core;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common.Placeholders;

internal class ObjectPropertyPlaceholderHandler : IPlaceholderHandler
{
    private readonly ILogger _logger;
    private readonly EcmHttpClient _ecmHttpClient;
    private readonly string _objectId;

    private ResponseRef? _objectInfo;
    private bool _isLoaded;

    public ObjectPropertyPlaceholderHandler(ILogger logger, EcmHttpClient ecm_http_client, string object_id)
    {
        _logger = logger;
        _ecmHttpClient = ecm_http_client;
        _objectId = object_id;
    }

    public PlaceholderValue? GetValue(string placeholder_text)
    {
        if (!_isLoaded)
        {
            _logger.LogDebug("Looking up object info. ObjectId={Id}", _objectId);
            // A failed fetch throws before the flag is set, so the next call retries it.
            _objectInfo = _ecmHttpClient.GetObjectByIdAsync(_objectId).GetAwaiter().GetResult();
            _isLoaded = true;
        }

        // Reader errors are logged and turned into null rather than thrown, so one bad placeholder
        // does not stop the rest.
        try
        {
            var reader = new InstancePropertyReader(placeholder_text);

            return new PlaceholderValue(reader.ReadValue(_objectInfo)?.ToString());
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Resolve object placeholder failed. Ex={Exception}", ex);
            return null;
        }
    }
}
