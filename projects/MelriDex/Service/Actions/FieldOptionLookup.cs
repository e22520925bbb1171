/*
 * Reads the options of one field in a property set and returns them as lookup values. The two
 * settings name the property set and the field, and both must be non-empty before the backend is
 * asked for anything. Options are requested with a fixed filter, one column is chosen to read, and
 * repeated values are dropped. Each value is used as both the name and the value.
 */
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.MelriDex.Service.Actions
{
    /// <summary>
    /// Lookup values from a combo or lookup field
    /// </summary>
    internal class FieldOptionLookup : ILookup
    {
        /// <summary>
        /// These are the keys declared in SettingDefinitions and read back in LookupValuesAsync.
        /// </summary>
        private const string PROPERTY_SET = "PropertySet";
        private const string LOOKUP_FIELD = "LookupField";
        private readonly ConnectorBase _connector;

        /// <summary>
        /// Constructor
        /// </summary>
        public FieldOptionLookup(ConnectorBase connector)
        {
            _connector = connector ?? throw new System.ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Called to retrieve information about this action,
        /// including information about any settings that it requires
        /// </summary>
        /// <param name="setting_definitions">The collection of setting definitions to update</param>
        /// <returns>A boolean value indicating the success of the operation</returns>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(PROPERTY_SET, "Property Set", "Property Set that the lookup field belongs to");
            setting_definitions.AddTextSetting(LOOKUP_FIELD, "Lookup Field", "The combo or lookup field to search");
            return true;
        }

        /// <summary>
        /// Called to retrieve values from an external source
        /// </summary>
        public async Task<LookupValuesResult> LookupValuesAsync(IContext context,
                                                         ISettings connection_settings,
                                                         ClientAuthorisation client_authorisation,
                                                         ISettings lookup_settings,
                                                         CancellationToken cancellation_token)
        {
            var (status_code, connection, message) = _connector.GetOrCreateConnection(context.Logger, connection_settings);
            if (status_code != StatusCodes.Success)
            {
                return new LookupValuesResult(status_code, message);
            }

            using (connection)
            {
                var property_set = lookup_settings[PROPERTY_SET].Value;
                // This check runs after the connection is opened; a null or empty setting is
                // rejected with InternalError before any backend request.
                if (string.IsNullOrEmpty(property_set))
                {
                    context.Logger.LogWarning("A valid property set is required to search");
                    return new LookupValuesResult(StatusCodes.InternalError,
                        "A valid property set is required to search.");
                }

                var lookup_field = lookup_settings[LOOKUP_FIELD].Value;
                if (string.IsNullOrEmpty(lookup_field))
                {
                    context.Logger.LogWarning("A valid lookup field is required to search");
                    return new LookupValuesResult(StatusCodes.InternalError,
                        "A valid lookup field is required to search.");
                }

                // The filter is a constant, so no caller input narrows the options returned.
                var option_filter = "*";
                context.Logger.LogInformation($"Lookup up property set field options. PropertySet='{property_set}' LookupField='{lookup_field}' OptionFilter='{option_filter}'");
                var get_result = await connection.Instance.GetPropertySetFieldOptionsAsync(
                    property_set,
                    lookup_field,
                    option_filter
                ).ConfigureAwait(false);
                if (!get_result.Success)
                {
                    // A backend failure is reported as InternalError with only its error message
                    // kept.
                    return new LookupValuesResult(StatusCodes.InternalError, get_result.ErrorMessage);
                }

                // No options is a success with an empty sequence, returned before any column is
                // examined.
                if (!get_result.Value.Any())
                {
                    context.Logger.LogInformation($"No results found");
                    return new LookupValuesResult(StatusCodes.Success, Enumerable.Empty<LookupValue>());
                }

                var results = get_result.Value;
                var columns = results.Columns.Select(column => column.Name).ToList();

                // With exactly one column, that column is read whatever its name; otherwise the
                // column named like the lookup field is read. For example, columns [Code] with
                // field Status read Code, and columns [Code, Status] read Status.
                var value_column = columns.Count == 1 ? columns.First() : lookup_field;
                // Distinct drops repeated values so each option appears once, and ToList runs the
                // whole query inside the using block while the connection is still open.
                var lookup_values = results
                    .Select(option => option.GetValue(value_column))
                    .Distinct()
                    .Select(
                        value => new LookupValue
                        {
                            Name = value,
                            Value = value,
                        }
                    )
                    .ToList();

                return new LookupValuesResult(StatusCodes.Success, lookup_values);
            }
        }
    }
}
