using Microsoft.Extensions.Logging;
using PriraTor.ObjectiveEcmApi.Models.Requests;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>The last formatter of the chain: the upload field's text as the field's single value.</summary>
    internal class CatalogueFieldValueFormatter : ICatalogueFieldValueFormatter
    {
        private readonly ILogger _logger;

        public CatalogueFieldValueFormatter(ILogger logger)
        {
            _logger = logger;
        }

        public Task<IReadOnlyList<RequestFieldValue>> FormatValue(CatalogueFieldReference catalogue_field, string input_value, string upload_field_type)
        {
            _logger.LogDebug("Field {CatalogueId}:{FieldId} = '{Value}'", catalogue_field.CatalogueId, catalogue_field.FieldId, input_value);
            return Task.FromResult<IReadOnlyList<RequestFieldValue>>(new[] { new RequestFieldValue { Value = input_value } });
        }
    }
}
