/*
 * Checks that each non-empty value is an ABN the ABR search service recognises. ValidateValues
 * gets an authentication GUID from the connector, then queries each value in turn with a fresh
 * SOAP client and blocks on the async call. The first value the service rejects adds its
 * description to validation_errors and ends the run as successful but invalid. An unrecognised
 * response ends it with OperationFailed. An empty sequence, or one holding only empty values,
 * counts as valid.
 */
using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
using PriraTor.Connectors.AustralianBusinessRegister.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PriraTor.Connectors.AustralianBusinessRegister.Client.Actions
{
    [ActionDescriptor("AbnValidation", "Validate ABN Exists",
        Description = "Validate ABN number exists.")]
    internal class AbnValidationProvider : IValidation
    {
        private readonly Connector _connector;

        public AbnValidationProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        public ActionResult ValidateValues(IContext context, ISettings connection_settings, ISettings validation_settings, IEnumerable<string> values_to_validate, IList<string> validation_errors, out bool is_valid)
        {
            // Starting at false means every early return, including failures and exceptions,
            // reports invalid unless a later step changes it.
            is_valid = false;

            try
            {
                if (!_connector.GetAuthenticationGuid(context, connection_settings, out string authentication_guid))
                {
                    return ActionResult.OperationFailed;
                }

                // Values are checked in order, and the loop stops at the first rejected one. For
                // example, with [valid, rejected, valid] only two searches run and one error is
                // recorded.
                foreach (string search_value in values_to_validate)
                {
                    // Null or empty values are skipped without a search and do not make the result
                    // invalid.
                    if (!string.IsNullOrEmpty(search_value))
                    {
                        // A new client is created and disposed for each value.
                        using (ABRXMLSearchSoapClient client = _connector.CreateServiceClient(context))
                        {
                            context.LogDebugMessage(LogLevel.Debug, "Executing ABR search: Method=ABRSearchByABNAsync Value=" + search_value);

                            ResponseBody response_body = Task.Run(() => {
                                return client.SearchByABNv201408Async(search_value, "N", authentication_guid);}).GetAwaiter().GetResult().ABRPayloadSearchResults.response.Item;

                            if (response_body as ResponseException is ResponseException response_exception)
                            {
                                context.LogDebugMessage(LogLevel.Warning, $"Search failed: Code='{response_exception.exceptionCode}' Description='{response_exception.exceptionDescription}'");

                                // A rejection is a validation result, not an operation failure:
                                // its description goes into the error list and Success is returned
                                // with is_valid false.
                                validation_errors.Add(response_exception.exceptionDescription);

                                is_valid = false;

                                return ActionResult.Success;
                            }
                            else if (response_body as ResponseBusinessEntity201408 is ResponseBusinessEntity201408 response_business_entity)
                            {
                                context.LogDebugMessage(LogLevel.Debug, $"Found business entity: ASICNumber={response_business_entity.ASICNumber}");

                                // This value is provisional, since a later rejected value sets
                                // is_valid back to false and returns.
                                is_valid = true;
                            }
                            else
                            {
                                context.LogDebugMessage(LogLevel.Warning, $"Unexpected response type: {response_body.GetType().Name}");

                                validation_errors.Add($"Search for ABN '{search_value}' encountered an unexpected response type");

                                return ActionResult.OperationFailed;
                            }
                        }
                    }
                }

                // Reached only when no value was rejected and every response was a business
                // entity.
                is_valid = true;

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // Any exception gives OperationFailed with is_valid still false.
                context.LogException(LogLevel.Error, ex);

                context.LogUserErrorMessage("ValidateValues Ex: " + ex.Message);

                return ActionResult.OperationFailed;
            }
        }
    }
}
