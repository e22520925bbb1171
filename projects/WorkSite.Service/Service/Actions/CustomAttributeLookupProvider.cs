/*
 * Supplies a pick list of custom attribute values from the configured database. SettingDefinitions
 * registers two text settings, and LookupValuesAsync reads them back by the same keys. It then
 * opens a connection through the shared Connector, finds the database and runs one attribute
 * search capped at 500 entries. The matches come back sorted by description, and failures,
 * including thrown exceptions, come back as a result object with a status and message.
 */
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.WorkSite.Service.Properties;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.WorkSite.Service.Actions
{
    class CustomAttributeLookupProvider : ILookup
    {
        /// <summary>
        /// Fixed cap passed to the attribute search; this lookup offers no setting to change it.
        /// </summary>
        private const int MAX_RESULTS = 500;

        private readonly Connector _connector;

        /// <summary>
        /// Setting keys registered in SettingDefinitions and read in LookupValuesAsync, so both
        /// must use the same strings.
        /// </summary>
        const string CUSTOM_ATTRIBUTE_NUMBER = "CustomAttributeNumber";
        const string PARENT_CUSTOM_ATTRIBUTE_NAME = "ParentCustomAttributeName";

        public CustomAttributeLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(
            IContext context,
            ISettings lookup_settings)
        {
            // Validated as an integer with default "1"; the 1 to 30 range is stated in the help
            // text only.
            lookup_settings.AddTextSetting(
                CUSTOM_ATTRIBUTE_NUMBER,
                "Custom attribute number",
                "Specify the custom attribute, between 1 and 30, to lookup",
                TextBoxValidations.Integer,
                "1");
            lookup_settings.AddTextSetting(
                PARENT_CUSTOM_ATTRIBUTE_NAME,
                "Restrict view using parent attribute name",
                "",
                TextBoxValidations.None,
                "");

            return true;
        }

        public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, System.Threading.CancellationToken cancellation_token)
        {
            try
            {
                StatusCodes status = _connector.CreateConnection(context, connection_settings, out var connection, out var error);

                if (status != StatusCodes.Successful)
                {
                    return await Task.FromResult(new LookupValuesResult(status, error));
                }

                // Disposing through using closes the connection on every return below, early ones
                // included.
                using (connection)
                {
                    if (!connection.Instance.GetDatabaseByName(connection.Parameters.Database, out var database, out error))
                    {
                        return await Task.FromResult(new LookupValuesResult(StatusCodes.AuthenticationFailed, error));
                    }

                    // Checked for empty text before conversion so a missing number ends with a
                    // logged, readable message.
                    if (string.IsNullOrEmpty(lookup_settings[CUSTOM_ATTRIBUTE_NUMBER].Value))
                    {
                        context.Logger.LogWarning($"Custom attribute number is required to lookup custom attributes");

                        return await Task.FromResult(new LookupValuesResult(StatusCodes.AuthenticationFailed, $"Custom attribute number is required to lookup custom attributes"));
                    }

                    int numberValue = lookup_settings[CUSTOM_ATTRIBUTE_NUMBER].ValueAsInt32();
                    string nameValue = lookup_settings[PARENT_CUSTOM_ATTRIBUTE_NAME].Value;

                    // Empty search text with contains set to true, so the search is narrowed only
                    // by the parent name, the attribute number and the cap.
                    if (!connection.Instance.SearchCustomAttributes(
                        database,
                        nameValue,
                        numberValue,
                        "",
                        true,
                        MAX_RESULTS,
                        out var attributes,
                        out error))
                    {
                        return await Task.FromResult(new LookupValuesResult(StatusCodes.AuthenticationFailed, $"Lookup custom attributes failed: {error}"));
                    }

                    // The user sees the description and the stored value is the attribute name;
                    // for example an attribute named A12 described as Alpha becomes Name Alpha,
                    // Value A12.
                    var results = attributes?
                        .OrderBy(attribute => attribute.Description)
                        .Select(attribute => new LookupValue { Name = attribute.Description, Value = attribute.Name });

                    // A null attribute list is replaced by an empty array so callers always
                    // receive a sequence.
                    if (results == null)
                    {
                        results = Array.Empty<LookupValue>();
                    }

                    return await Task.FromResult(new LookupValuesResult(StatusCodes.Successful, results));
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged while only the message goes back in the
                // result.
                context.Logger.LogWarning(ex, ex.ToString());

                return await Task.FromResult(new LookupValuesResult(StatusCodes.AuthenticationFailed, ex.Message));
            }
        }
    }
}
