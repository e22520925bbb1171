/*
 * Lists the attributes of one enterprise metadata template for a lookup. The MetadataType setting
 * names the template, a Box client built from the connection settings fetches it, and each of its
 * fields becomes a lookup value. A failure to build the client or to fetch the template is
 * returned as an error result; a failed fetch is also logged as a warning.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Box.Service.Actions
{
    /// <summary>
    /// Lookup of a metadata template's attributes: the display name is shown and the attribute key stored.
    /// </summary>
    [ActionDescriptor("MetadataAttribute", "Lookup Metadata Attribute", Description = "Lists the attributes of a metadata template.")]
    internal class LookupMetadataAttributeProvider : ILookup
    {
        /// <summary>
        /// Setting key, written in SettingDefinitions and read back under the same name in
        /// LookupValuesAsync.
        /// </summary>
        private const string METADATA_TYPE = "MetadataType";

        private readonly Connector _connector;

        public LookupMetadataAttributeProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings lookup_settings)
        {
            // The template key is the only setting, and returning true reports that there are
            // settings to show.
            lookup_settings.AddTextSetting(METADATA_TYPE, "Metadata Type", "Key of the metadata template", TextBoxValidations.Required);
            return true;
        }

        public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
        {
            try
            {
                var status = _connector.CreateClient(context, connection_settings, client_authorisation, out var client);
                if (status.Status != StatusCodes.Success)
                {
                    return new LookupValuesResult(status.Status, status.Errors);
                }

                // The cancellation token is passed through. A cancel therefore comes back as an
                // unsuccessful result and is reported here as an error carrying the cancel's
                // message.
                var result = await client.GetEnterpriseMetadataTemplateAsync(lookup_settings[METADATA_TYPE].Value, cancellation_token).ConfigureAwait(false);
                if (!result.Success)
                {
                    context.LogDebugMessage(LogLevel.Warning, result.ErrorMessage);
                    return new LookupValuesResult(StatusCodes.Error, result.ErrorMessage);
                }

                // Every field of the template is listed, whatever its type; the display name is
                // what the user sees.
                return new LookupValuesResult(StatusCodes.Success, result.Value.Fields.Select(x => new LookupValue { Name = x.DisplayName, Value = x.Key }));
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new LookupValuesResult(StatusCodes.Error, ex.Message);
            }
        }
    }
}
