/*
 * Looks up one business entity by number through the ABR XML search SOAP client and returns it as
 * a display and hidden value pair. SettingDefinitions declares the search number and two format
 * settings, and hooks OnSettingBrowsing so the user can pick placeholder names to build those
 * formats. ShowBrowseDialog reads the settings, gets an authentication GUID from the connector,
 * runs the search synchronously and hands a found entity to FieldValuesAppender, which formats it
 * into the caller's lists. The field is reported as static, and GetFieldValues throws
 * NotSupportedException.
 */
using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
using PriraTor.Connectors.AustralianBusinessRegister.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PriraTor.Connectors.AustralianBusinessRegister.Client.Actions
{
    [ActionDescriptor("AbnDetailsLookup", "ABN Details Lookup",
        Description = "Lookup details of a business entity using ABN.")]
    internal class AbnDetailsLookupProvider : IKfiBrowse
    {
        /// <summary>
        /// These ids are also the keys used to read kfi_field_settings in ShowBrowseDialog and
        /// FieldReturnsHiddenData, so renaming one changes which stored values are read.
        /// </summary>
        private const string SEARCH_FOR_NUMBER = "SearchForNumber";

        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";

        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        /// <summary>
        /// Supplies the authentication GUID and a new SOAP client for each lookup.
        /// </summary>
        private readonly Connector _connector;

        public AbnDetailsLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(SEARCH_FOR_NUMBER, "Search For Number", 
                "Enter the ABN or ACN number to search for");

            // The display format defaults to the ASICNumber placeholder, while the output format
            // has no default, so hidden data stays off until the user sets one (see
            // FieldReturnsHiddenData).
            setting_definitions.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format",
                "Specify the format to use for the display value returned from the selected item (ie. \"{ASICNumber}\")", 
                ConnectorBrowseButtons.Browse, ConnectorEditModes.Normal, "{ASICNumber}");

            setting_definitions.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Output Value Format",
                "Specify the format to use for the output value returned from the selected item (ie. \"{ABN[0].identifierValue}\")");

            // The handler runs when a setting's browse button is pressed and fills in the two
            // format settings.
            setting_definitions.SettingBrowsing += OnSettingBrowsing;

            return true;
        }

        /// <summary>
        /// Shows the placeholder names of ResponseBusinessEntity in a multi-select list and appends
        /// the chosen ones, each wrapped in braces and joined by spaces, to the current value. For
        /// example, picking ASICNumber when the value is "ID: " gives "ID: {ASICNumber}"; no
        /// separator is added before the first placeholder.
        /// </summary>
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                string setting_id = e.CurrentSetting.Id;

                // Only the two format settings get the list; the search number setting has nothing
                // to browse.
                if (setting_id == DISPLAY_VALUE_FORMAT || setting_id == HIDDEN_VALUE_FORMAT)
                {
                    e.Context.LogDebugMessage(LogLevel.Debug,
                        $"Getting all possible property names for {nameof(ResponseBusinessEntity)}");

                    IEnumerable<string> items = ObjectPropertyInspector.GetObjectPlaceholderNames(typeof(ResponseBusinessEntity));

                    if (e.Context.FormTools.ShowChooseFromListForm("Placeholder Names", "", items, null, true, out IEnumerable<string> selected_values, null, e.Context.OwnerWindow) 
                        == ActionResult.Success)
                    {
                        e.NewValue += string.Join(" ", selected_values.Select((item) => { return "{" + item + "}"; }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than thrown, and NewValue is only assigned as the last
                // step, so a failed browse leaves the setting unchanged.
                e.Context.LogException(LogLevel.Error, ex);
            }
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Hidden data exists only when an output format is set; a null or empty format means
            // only display values are produced.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Static;

            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // With the field reported as static, values come from ShowBrowseDialog, and this entry
            // point throws.
            throw new NotSupportedException();
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // Returns before the lists are cleared, so when no authentication GUID is
                // available the caller's previous values remain.
                if (!_connector.GetAuthenticationGuid(context, connection_settings, out string authentication_guid))
                {
                    return ActionResult.OperationFailed;
                }

                display_values.Clear();

                hidden_values.Clear();

                // The search number may contain context placeholders, which are resolved first;
                // the resulting text is sent to the service unchanged.
                string search_value = context.ReplacePlaceholders(kfi_field_settings[SEARCH_FOR_NUMBER].Value);

                FieldValuesAppender item_appender = new FieldValuesAppender(
                    context, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

                // The using block disposes the client on every return path inside it.
                using (ABRXMLSearchSoapClient client = _connector.CreateServiceClient(context))
                {
                    context.LogDebugMessage(LogLevel.Debug, "Executing ABR search: Method=SearchByABNv201408Async Value=" + search_value);

                    // Task.Run starts the async SOAP call on a thread-pool thread and GetResult
                    // blocks until it finishes, so the call's continuations do not depend on the
                    // caller's synchronization context. A fault is rethrown as the original
                    // exception and reaches the catch below.
                    ResponseBody response_body = Task.Run(()=> {
                        return client.SearchByABNv201408Async(search_value, "N", authentication_guid); }).GetAwaiter().GetResult().ABRPayloadSearchResults.response.Item;

                    // The body is checked first as a service exception record, then as a 201408
                    // business entity; anything else falls through to the final branch, and each
                    // of the three branches ends the method.
                    if (response_body as ResponseException is ResponseException response_exception)
                    {
                        context.LogDebugMessage(LogLevel.Warning, $"Search failed: Code='{response_exception.exceptionCode}' Description='{response_exception.exceptionDescription}'");

                        context.LogUserErrorMessage($"Search for ABN '{search_value}' failed - {response_exception.exceptionDescription}");

                        return ActionResult.OperationFailed;
                    }
                    else if (response_body as ResponseBusinessEntity201408 is ResponseBusinessEntity201408 response_business_entity)
                    {
                        context.LogDebugMessage(LogLevel.Debug, $"Found business entity: ASICNumber={response_business_entity.ASICNumber}");

                        // Exactly one entity is added, formatted with the display and output
                        // formats captured above.
                        item_appender.AppendItem(response_business_entity, display_values, hidden_values);

                        return ActionResult.Success;
                    }
                    else
                    {
                        context.LogDebugMessage(LogLevel.Warning, $"Unexpected response type: {response_body.GetType().Name}");

                        context.LogUserErrorMessage($"Search for ABN '{search_value}' encountered an unexpected response type");

                        return ActionResult.OperationFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Transport or service faults, and any other exception, are logged and also shown
                // to the user, and the action reports failure.
                context.LogException(LogLevel.Error, ex);

                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);

                return ActionResult.OperationFailed;
            }
        }
    }
}
