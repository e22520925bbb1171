/*
 * Looks up one business entity on the ABR web service by the number entered in the lookup settings
 * and returns its fields as name/value pairs shaped by two format templates. The connector
 * supplies the authentication GUID and a service client. The method calls SearchByABNv201408Async
 * and then branches on the runtime type of the payload item. An error payload becomes a failed
 * result, a business entity goes through FieldValuesAppender, and any other type is reported as
 * unexpected. Exceptions thrown inside the method are logged and turned into a failed
 * LookupValuesResult instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
using PriraTor.Connectors.AustralianBusinessRegister.Common;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.AustralianBusinessRegister.Service.Actions
{
    class AbnDetailsLookupProvider : ILookup
    {
        /// <summary>
        /// Setting keys shared by SettingDefinitions and LookupValuesAsync, so the declared
        /// settings and the indexer reads stay in step.
        /// </summary>
        private const string SEARCH_FOR_NUMBER = "SearchForNumber";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        readonly Connector _connector;

        public AbnDetailsLookupProvider(Connector connector)
        {
            this._connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(SEARCH_FOR_NUMBER, "Search For Number", "Enter the ABN or ACN number to search for");
            // Only the display format has a default, "{ASICNumber}"; the output format is declared
            // without one.
            setting_definitions.AddTextSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{ASICNumber}\")", TextBoxValidations.None, "{ASICNumber}");
            setting_definitions.AddTextSetting(HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{ABN[0].identifierValue}\")");
            return true;
        }

        public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
        {
            try
            {
                // The GUID is checked before any client is created, so an empty GUID fails without
                // a network call.
                if (!_connector.GetAuthenticationGuid(context, connection_settings, out string authentication_guid))
                    return new LookupValuesResult(StatusCodes.Failed_Item, "A valid Authentication GUID is required");

                // The number is passed to the service exactly as entered; it is not trimmed or
                // validated here.
                var search_value = lookup_settings[SEARCH_FOR_NUMBER].Value;

                // The appender is built up front from both format templates and is used only when
                // a business entity comes back.
                var field_values_appender = new FieldValuesAppender(new Sdk.Core.ContextLogger(context),
                    lookup_settings[DISPLAY_VALUE_FORMAT].Value,
                    lookup_settings[HIDDEN_VALUE_FORMAT].Value);

                // The using block disposes the client on every exit path, including the early
                // returns for error or unexpected payloads.
                using (var client = _connector.CreateServiceClient(context))
                {
                    context.Logger.LogInformation($"Executing ABR search: Method=SearchByABNv201408Async Value={search_value}");

                    var abn_response_result = await client.SearchByABNv201408Async(search_value, "N", authentication_guid).ConfigureAwait(false);
                    // Item can hold one of several payload types; the type tests below decide
                    // which result is built.
                    var response = abn_response_result.ABRPayloadSearchResults.response.Item;

                    if (response is ResponseException exception)
                    {
                        context.Logger.LogWarning($"Search failed: Code='{exception.exceptionCode}' Description='{exception.exceptionDescription}'");
                        return new LookupValuesResult(StatusCodes.Failed_Item, $"Search failed: Code='{exception.exceptionCode}' Description='{exception.exceptionDescription}'");
                    }

                    if (response is ResponseBusinessEntity201408 business_entity)
                    {
                        context.Logger.LogInformation($"Found business entity: ASICNumber={business_entity.ASICNumber}");

                        var names = new List<string>();
                        var values = new List<string>();

                        // AppendItem fills the two lists in parallel, so a name and the value at
                        // the same index belong together.
                        field_values_appender.AppendItem(business_entity, names, values);

                        // Zip pairs the lists by index and stops at the shorter one; for example,
                        // 3 names and 2 values give 2 LookupValues.
                        var return_values = names.Zip(values, (name, val) =>
                            new LookupValue
                            {
                                Name = name,
                                Value = val
                            }
                        );

                        return new LookupValuesResult(StatusCodes.Success, return_values);
                    }

                    context.Logger.LogWarning($"Unexpected response type: {response.GetType().Name}");
                    return new LookupValuesResult(StatusCodes.Failed_Item, $"Unexpected response type: {response.GetType().Name}");
                }

            }
            catch (Exception exception)
            {
                // The full exception text goes to the log, while the caller's result carries only
                // the message.
                context.Logger.LogWarning(exception, exception.ToString());
                return new LookupValuesResult(StatusCodes.Failed_Item, exception.Message);
            }
        }
    }
}
