using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    /// <summary>
    /// A custom KFI field provider that gets Gift Custom Field Category Values from the RE NXT web api.
    /// </summary>
    internal class GiftCustomFieldCategoryValuesLookup : IKfiBrowse
    {
        public const string CATEGORY_NAME = "CategoryName";

        private readonly Connector _connector;

        public GiftCustomFieldCategoryValuesLookup(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// This is called the user selects the browse icon/menu options in the PriraTor Application. 
        /// Browsing through a dialog is not supported by this provider.
        /// </summary>
        /// <param name="context">This SDK context instance</param>
        /// <param name="connection_settings">The connection settings for this connector</param>
        /// <param name="kfi_field_settings">The settings that relate to the kfi field that is being browsed</param>
        /// <param name="display_values">The collection of visible values to be populated from this browse operation</param>
        /// <param name="hidden_values">The collection of hidden values to be populated from this browse operation.</param>
        /// <returns>A result code indicating if the browse was successful or not.</returns>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This is called when the user selects the browse menu button to browse connector settings,
        /// in which case 'SettingBrowsing' event is raised, or when updating the value drop-down list,
        /// in which case it's the 'Text' property that is browsed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var context = e.Context;
                var logger = context.Logger;

                var setting_id = e.CurrentSetting.Id;

                // This handler is attached to the whole settings collection, so it reacts only
                // when the category setting is browsed and ignores every other setting.
                if (setting_id == CATEGORY_NAME)
                {
                    var factory = new ApiClientFactory(context, _connector, e.ConnectionSettings);

                    using (var client = factory.CreateGiftClient())
                    {
                        logger.LogInformation(
                            "Getting Gift Custom Field Categories list",
                            Array.Empty<object>());

                        // get list of categories (codetable only)
                        var category_list = Task.Run(() => client.GiftcustomfieldcategoriesAsync())
                            .GetAwaiter()
                            .GetResult()
                            .Value
                            .Where(c => string.Equals(c.Type, "CodeTableEntry", StringComparison.InvariantCultureIgnoreCase))
                            .OrderBy(c => c.Name)
                            .Select(c => c.Name)
                            .ToArray();

                        var form_tools = context.GetService<IFormTools>();

                        var result = form_tools.ShowChooseFromListForm("Categories", string.Empty, category_list,
                            null, out var name, null, e.Context.OwnerWindowHandle);

                        // When the operator cancels the chooser, NewValue is left unchanged and
                        // the existing setting value stays.
                        if (result == ActionResult.Ok)
                        {
                            e.NewValue = name;
                        }
                    }
                }
            }
            catch (Exception e_)
            {
                e.Context.Logger.LogWarning(e_, e_.ToString());
                e.Context.LogUserErrorMessage(e_.Message);
            }
        }

        /// <summary>
        /// This is called when the scanid RUNTIME ('scanid.exe') wants to know if it needs to mask off the field data
        /// when in debug high security operating mode. This means that field data containing identifying information
        /// will be removed from all logs, but the metadata xml will have created fields named hidden_{field_name}
        /// which will contain the hidden data for import to external systems.
        /// </summary>
        /// <param name="context">This SDK context instance</param>
        /// <param name="connection_settings">The connection settings for this connector</param>
        /// <param name="kfi_field_settings">The settings that relate to the kfi field that is being browsed</param>
        /// <param name="returns_hidden_data">Set to true if the field returns hidden data.</param>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Ok;
        }

        /// <summary>
        /// This is called by the PriraTor RUNTIME ('scanid.exe') to determine what type of value the provider
        /// is retrieving, so that the runtime knows if the field needs to be treated as text/numeric or a date.
        /// </summary>
        /// <param name="context">This SDK context instance</param>
        /// <param name="connection_settings">The connection settings for this connector</param>
        /// <param name="kfi_field_settings">The settings that relate to the kfi field that is being browsed</param>
        /// <param name="field_type">The type of item that we are looking up.</param>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Text;
            return ActionResult.Ok;
        }

        /// <summary>
        /// This is called by the PriraTor RUNTIME ('scanid.exe') to get the available values for the KFI field so that the list
        /// can be automatically populated without the operator needing to click the browse/lookup button.
        /// Typically this method is used to populate the 'List of Values' property on the image export field.
        /// </summary>
        /// <param name="context">The context for this operation</param>
        /// <param name="connection_settings">The connection settings for this connector</param>
        /// <param name="kfi_field_settings">The settings that are specifically related to this KFI field</param>
        /// <param name="display_values">A collection of display values to be populated in this method</param>
        /// <param name="hidden_values">A collection of hidden values to be populated in this method if there are any</param>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // Placeholders are expanded before the check, so a setting whose placeholders
                // resolve to nothing is treated the same as an empty one.
                var category_name = context.ReplacePlaceholders(kfi_field_settings[CATEGORY_NAME].Value);
                if (string.IsNullOrEmpty(category_name))
                {
                    const string ERROR_MESSAGE = "A valid category name is required to lookup values";

                    context.Logger.LogWarning(ERROR_MESSAGE);
                    context.LogUserErrorMessage(ERROR_MESSAGE);

                    return ActionResult.Error;
                }

                var factory = new ApiClientFactory(context, _connector, connection_settings);

                using (var client = factory.CreateGiftClient())
                {
                    context.Logger.LogInformation(
                        "Getting Gift Custom Field Category Values list: Category='{0}'", category_name);

                    var category_values = Task.Run(() => client.GiftcustomfieldcategoryvaluesAsync(category_name)).GetAwaiter().GetResult();

                    // The list is cleared only after the API call has succeeded, so a failed call
                    // leaves the caller's earlier values in place. This provider never fills
                    // hidden_values, which matches FieldReturnsHiddenData reporting false.
                    display_values.Clear();

                    foreach (var value in category_values.Value)
                    {
                        display_values.Add(value);
                    }
                }

                return ActionResult.Ok;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage(e.Message);

                return ActionResult.Error;
            }
        }

        /// <summary>
        /// This is where you define the connector settings that will be shown to the user.
        /// This adds a browse setting that lets the operator select the custom field category.
        /// </summary>
        /// <param name="context">This SDK context instance</param>
        /// <param name="kfi_field_settings">The collection to add your custom settings to.</param>
        /// <returns>Indicates if your settings were successfully added or not.</returns>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddBrowseSetting(CATEGORY_NAME, "Category Name",
                "Select category to lookup");

            // The handler is subscribed each time the settings are defined, so a repeated call on
            // the same collection would raise the chooser more than once.
            kfi_field_settings.SettingBrowsing += OnSettingBrowsing;

            return true;
        }
    }
}
