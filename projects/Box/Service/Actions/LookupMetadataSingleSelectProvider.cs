/*
 * Lists the option keys of one select-type attribute of an enterprise metadata template. The two
 * settings name the template and the attribute. The template is fetched through a Box client, the
 * attribute is matched by its key and by the field type fixed at construction, and its options
 * become the lookup values. This class uses "enum", and a derived class passes another type
 * through the protected constructor so that both share this lookup.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Box.V2.Models;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Box.Service.Actions
{
    /// <summary>
    /// Lookup of the option keys of one single select ("enum") attribute of a metadata template.
    /// </summary>
    [ActionDescriptor("MetadataSingleSelect", "Lookup Metadata Single Select Value", Description = "Lists the options of a single select metadata attribute.")]
    internal class LookupMetadataSingleSelectProvider : ILookup
    {
        private const string METADATA_TYPE = "MetadataType";
        private const string ATTRIBUTE_NAME = "AttributeName";

        private readonly Connector _connector;
        /// <summary>
        /// The Box field type an attribute must have to match, fixed for the instance.
        /// </summary>
        private readonly string _fieldType;

        /// <summary>
        /// The public constructor fixes the field type to single select.
        /// </summary>
        public LookupMetadataSingleSelectProvider(Connector connector) : this(connector, "enum")
        {
        }

        /// <summary>
        /// For the attributes of the Box field type given.
        /// </summary>
        protected LookupMetadataSingleSelectProvider(Connector connector, string field_type)
        {
            _connector = connector;
            _fieldType = field_type;
        }

        public bool SettingDefinitions(IContext context, ISettings lookup_settings)
        {
            lookup_settings.AddTextSetting(METADATA_TYPE, "Metadata Type", "Key of the metadata template", TextBoxValidations.Required);
            // Both keys are required, and LookupValuesAsync reads them back under these constant
            // names.
            lookup_settings.AddTextSetting(ATTRIBUTE_NAME, "Attribute Name", "Key of the template's attribute", TextBoxValidations.Required);
            return true;
        }

        public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
        {
            try
            {
                // Copies the two setting values into one object, which is used for the fetch, the
                // match and the not-found message.
                var settings = new LookupMetadataSingleSelectSettings
                {
                    MetadataType = lookup_settings[METADATA_TYPE].Value,
                    AttributeName = lookup_settings[ATTRIBUTE_NAME].Value
                };

                var status = _connector.CreateClient(context, connection_settings, client_authorisation, out var client);
                if (status.Status != StatusCodes.Success)
                {
                    return new LookupValuesResult(status.Status, status.Errors);
                }

                // A cancel returns here as an unsuccessful result and is reported as an error.
                var result = await client.GetEnterpriseMetadataTemplateAsync(settings.MetadataType, cancellation_token).ConfigureAwait(false);
                if (!result.Success)
                {
                    context.LogDebugMessage(LogLevel.Warning, result.ErrorMessage);
                    return new LookupValuesResult(StatusCodes.Error, result.ErrorMessage);
                }

                // Only an attribute of this lookup's type answers; its options' keys are both shown and stored.
                var field = result.Value.Fields.FirstOrDefault(x => x.Key == settings.AttributeName && x.Type == _fieldType);
                // An attribute whose key matches but whose type differs gives NotFound, not an
                // error. For example, a multiSelect attribute asked for by the single select
                // lookup is not matched.
                if (field == null)
                {
                    return new LookupValuesResult(StatusCodes.NotFound, $"Metadata type '{settings.MetadataType}' has no {_fieldType} attribute '{settings.AttributeName}'");
                }

                // A matching attribute with no options gives an empty list rather than an error.
                return new LookupValuesResult(StatusCodes.Success, (field.Options ?? Enumerable.Empty<BoxMetadataTemplateFieldOption>()).Select(x => new LookupValue { Name = x.Key, Value = x.Key }));
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new LookupValuesResult(StatusCodes.Error, ex.Message);
            }
        }
    }
}
