/*
 * Resolves "catalogue:field" placeholders against one ECM object's catalogue fields, which are
 * fetched with the fields and their field definitions expanded. The data is loaded on first use
 * and cached in the instance. Null is returned when the text is not claimed or when no catalogue
 * or field matches.
 */
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common.Placeholders;

internal class CatalogueFieldPlaceholderHandler : IPlaceholderHandler
{
    private readonly ILogger _logger;
    private readonly EcmHttpClient _ecmHttpClient;
    private readonly string _objectId;

    private IList<ResponseCatalogueValue>? _catalogueValues;
    private bool _isLoaded;

    public CatalogueFieldPlaceholderHandler(ILogger logger, EcmHttpClient ecm_http_client, string object_id)
    {
        _logger = logger;
        _ecmHttpClient = ecm_http_client;
        _objectId = object_id;
    }

    public PlaceholderValue? GetValue(string placeholder_text)
    {
        // Only text that starts with "cA" and holds a colon is claimed; anything else returns null
        // so another handler can try it.
        if (!(placeholder_text.StartsWith("cA") && placeholder_text.Contains(":")))
        {
            return null;
        }

        // For example, "cA7:Status" splits into catalogue "cA7" and field "Status"; any segments
        // after a second colon are ignored.
        var parts = placeholder_text.Split(':');
        var catalogue_id = parts[0];
        var field_name = parts[1];

        // The object is fetched once per handler, and the call blocks until the request returns.
        // The flag is set even when Fields is null, so a missing list is not refetched.
        if (!_isLoaded)
        {
            _logger.LogDebug("Looking up catalogue values. ObjectId={Id}", _objectId);

            var options = new GetResourceOptions
            {
                Expand = new[] { "fields", "fields.fieldValues.field" }
            };

            var result = _ecmHttpClient.GetObjectByIdAsync(_objectId, options).GetAwaiter().GetResult();
            _catalogueValues = ((ResponseCatalogueableObject)result).Fields;
            _isLoaded = true;
        }

        var catalogue = _catalogueValues?.FirstOrDefault(x => x.Catalogue.Id == catalogue_id);
        if (catalogue == null)
        {
            _logger.LogWarning("Could not find catalogue on object. CatalogueId={CatalogueId}, ObjectId={ObjectId}", catalogue_id, _objectId);
            return null;
        }

        if (catalogue.FieldValues != null)
        {
            foreach (var field_value in catalogue.FieldValues)
            {
                // Field names match case-insensitively under the current culture. The first
                // matching field wins and only its first value is used, which may itself be null.
                if (string.Equals(field_value.Field.GetName(), field_name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return new PlaceholderValue(field_value?.Values?.FirstOrDefault()?.Value);
                }
            }
        }

        _logger.LogWarning("Could not find value for field. FieldName={FieldName}, CatalogueId={CatalogueId}, ObjectId={ObjectId}", field_name, catalogue_id, _objectId);
        return null;
    }
}
