/*
 * Provides an async browse-box field that shows the valid values of one field's validation list
 * and lets the user pick one or several. The lookup-list setting is filled through
 * OnBrowseSetting, which opens the document-types form in Fields mode and stores the picked field
 * as an object id string. ShowBrowseDialogAsync later splits that string to get the field id and
 * fetches the field with its validation expanded. It then shows the list values and writes the
 * chosen values, joined by " || ", as one display value. Each entry point creates and disposes its
 * own API client.
 */
using System;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.ObjectiveEcmApi.Models.Options;
using Microsoft.Extensions.Logging;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class BrowseFieldValidValues : IAsyncKfiBrowse
    {
        private const string ALLOW_MULTI_SELECT = "AllowMultiSelect";
        private const string LOOKUP_LIST_FIELD = "LookupListField";
        /// <summary>
        /// Separates several selected values inside the single display string, for example "Red ||
        /// Blue".
        /// </summary>
        private const string OBJECT_STRING_DELIMITER = " || ";

        private readonly IApiClientFactory _clientFactory;

        public BrowseFieldValidValues(IApiClientFactory client_factory)
        {
            _clientFactory = client_factory;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddBrowseSetting(
                LOOKUP_LIST_FIELD,
                "Lookup list field",
                "Specify or lookup the field id to be used to retrieve a validation policy's valid values.",
                ConnectorBrowseButtons.Blank,
                ConnectorEditModes.Blank,
                "");

            kfi_field_settings.AddCheckBoxSetting(
                ALLOW_MULTI_SELECT,
                "Allow multi select",
                "Check this option to allow multiple values to be selected when browsing",
                "true",
                "false");

            // Hooks the browse button of the lookup-list setting to OnBrowseSetting, which lets
            // the user pick the field instead of typing its id.
            kfi_field_settings.SettingBrowsing += OnBrowseSetting;

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public Task<ActionResult> GetFieldValuesAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
        {
            throw new NotImplementedException();
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.BrowseBox;
            return ActionResult.Success;
        }

        public async Task<ActionResult> ShowBrowseDialogAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
        {
            try
            {
                var clientResult = _clientFactory.CreateApiClient(context, connection_settings, out var apiClient, out var errorMessage);
                // Only Error results are reported to the user; other non-success results are
                // returned unchanged. The client is created outside the using block here, so a
                // failed creation returns before any disposal.
                if (clientResult != ActionResult.Success)
                {
                    if (clientResult == ActionResult.Error)
                    {
                        context.LogUserErrorMessage($"ShowBrowseDialogAsync: {errorMessage}");
                    }

                    return clientResult;
                }

                using (apiClient)
                {
                    var validationId = kfi_field_settings[LOOKUP_LIST_FIELD].Value;
                    var allowMultiSelect = kfi_field_settings[ALLOW_MULTI_SELECT].Checked;

                    // The first part of the split is discarded; only the id is used for the field
                    // lookup.
                    ObjectiveHelper.SplitObjectIdString(context.Logger, validationId, out _, out var id);

                    ExpandOptions options = new ExpandOptions();
                    // Requesting the "validation" expansion asks for the field's validation
                    // policy, whose ListValues supply the choices below.
                    options.Expand = new[] { "validation" };

                    var responseFieldDef = await apiClient.GetFieldsByIdAsync(id, options).ConfigureAwait(false);
                    IList<string> valid_values = responseFieldDef.Validation?.ListValues;
                    // A missing validation, a null list and an empty list all fall through to the
                    // Failure result below.
                    if (valid_values?.Any() == true)
                    {
                        // An empty index set means no value is preselected in the list form.
                        var options_indexes = Enumerable.Empty<int>();
                        var result = context.GetService<IFormTools>().ShowChooseFromListForm("Valid Values", "Select an Item", valid_values, options_indexes, allowMultiSelect, out var selectedOptionsIndexes, null, context.OwnerWindowHandle);
                        if (result == ActionResult.Success)
                        {
                            // The form returns positions in valid_values, which are mapped back to
                            // their text; for example, indexes 0 and 2 of [A, B, C] give "A || C".
                            var selectedValues = selectedOptionsIndexes.Select(i => valid_values[i]);
                            var dispValue = string.Join(OBJECT_STRING_DELIMITER, selectedValues);

                            // The display list is replaced with one joined entry only on Success;
                            // any other form result leaves it untouched and is returned as is.
                            display_values.Clear();
                            display_values.Add(dispValue);
                        }

                        return result;
                    }

                    context.LogUserErrorMessage("Field has no validation value list");
                    return ActionResult.Failure;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including those from the API call, are logged and turned into an
                // Error result.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ShowBrowseDialogAsync Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Handles the browse button of the lookup-list setting by opening the document-types form
        /// in Fields mode with a default window position. The chosen field is stored as an object
        /// id string. A failed client or a non-Success form cancels the edit, and settings with
        /// other ids are left alone.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            if (e.CurrentSetting.Id == LOOKUP_LIST_FIELD)
            {
                var clientResult = _clientFactory.CreateApiClient(e.Context, e.ConnectionSettings, out var apiClient, out var errorMessage);
                if (clientResult != ActionResult.Success)
                {
                    if (clientResult == ActionResult.Error)
                    {
                        e.Context.LogUserErrorMessage($"OnBrowseSetting: {errorMessage}");
                    }

                    e.Cancel = true;
                    return;
                }

                using (apiClient)
                {
                    var formSettings = new DocTypeBrowseFormSettings
                    {
                        BrowseMode = DocumentTypeBrowseModes.Fields,
                        FormPosition = new Sdk.UI.WindowPosition()
                    };

                    // ObjectIdString yields the same format that ShowBrowseDialogAsync later
                    // splits with SplitObjectIdString.
                    var docTypeResult = ObjectiveHelper.ShowDocumentTypesForm(e.Context, apiClient, formSettings, ReturnValueTypeEnum.ObjectIdString);
                    if (docTypeResult.result == ActionResult.Success)
                    {
                        e.NewValue = docTypeResult.result_value;
                        return;
                    }

                    e.Cancel = true;
                }
            }
        }
    }
}
