/*
 * Fills a fixed single-line KFI field with the values of one constituent custom field category,
 * chosen in a Category Name setting. SettingDefinitions registers that setting and hooks
 * OnSettingBrowsing, which fetches the code-table categories from the API and lets the user pick
 * one from a list. GetFieldValues then resolves placeholders in the stored name and fetches that
 * category's values as display-only entries.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;

internal class ConstituentCustomFieldCategoryValuesLookup(Connector connector) : IKfiBrowse
{
    /// <summary>
    /// This id is used to declare the browse setting, to match the browse event and to read the
    /// stored value, so all three must agree.
    /// </summary>
    public const string CATEGORY_NAME = "CategoryName";

    private readonly Connector _connector = connector;

    #region IKfiBrowse

    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        kfi_field_settings.AddBrowseSetting(CATEGORY_NAME, "Category Name", "Select category to lookup");

        kfi_field_settings.SettingBrowsing += OnSettingBrowsing;

        return true;
    }

    /// <summary>
    /// NewValue is assigned only when the user confirms a choice; on cancel or error the handler
    /// returns without setting it.
    /// </summary>
    private void OnSettingBrowsing(object? sender, SettingBrowsingEventArgs e)
    {
        try
        {
            // The handler checks the setting id itself, so browse events for any other setting are
            // ignored.
            if (e.CurrentSetting.Id == CATEGORY_NAME)
            {
                var factory = new ApiClientFactory(e.Context, _connector, e.ConnectionSettings);

                using (var client = factory.CreateConstituentClient())
                {
                    e.Context.Logger.LogInformation("Getting Constituent Custom Field Categories list");

                    // Only categories whose Type equals "CodeTableEntry", ignoring case, are
                    // offered, as names sorted with the default string comparer; for example,
                    // categories typed "codetableentry" and "Text" keep just the first.
                    var categories = Task.Run(() =>
                    {
                        return client.ConstituentcustomfieldcategoriesdetailsAsync();
                    }).GetAwaiter().GetResult().Value
                    .Where((c) => string.Equals(c.Type, "CodeTableEntry", StringComparison.InvariantCultureIgnoreCase))
                    .Select((c) => c.Name)
                    .OrderBy((c) => c)
                    .ToArray();

                    // Only a Success result writes the chosen name into NewValue; any other result
                    // falls through with no change.
                    if (e.Context.GetService<IFormTools>().ShowChooseFromListForm("Categories", "", categories, null, out var result, owner_handle: e.Context.OwnerWindowHandle) == ActionResult.Success)
                    {
                        e.NewValue = result!;
                        return;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            e.Context.Logger.LogWarning(ex, ex.ToString());
            e.Context.LogUserErrorMessage(ex.Message);
        }
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        returns_hidden_data = false;
        return ActionResult.Success;
    }

    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
    {
        field_type = KfiFieldTypes.Single_Line_Fixed;
        return ActionResult.Success;
    }

    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        try
        {
            // Placeholders in the stored name are resolved first, and an empty result is rejected
            // before any client is created or API call is made.
            var category_name = context.ReplacePlaceholders(kfi_field_settings[CATEGORY_NAME].Value);

            if (string.IsNullOrEmpty(category_name))
            {
                context.Logger.LogWarning("A valid category name is required to lookup values");
                context.LogUserErrorMessage("A valid category name is required to lookup values");
                return ActionResult.Error;
            }

            var factory = new ApiClientFactory(context, _connector, connection_settings);

            using (var client = factory.CreateConstituentClient())
            {
                context.Logger.LogInformation("Getting Constituent Custom Field Category Values list: Category='{0}'", category_name);
                // The call is blocked on from a thread-pool thread, in the same way as the
                // category browse above.
                var result = Task.Run(() =>
                {
                    return client.ConstituentcustomfieldcategoryvaluesAsync(category_name);
                }).GetAwaiter().GetResult();

                // The values become display entries only, and hidden_values stays as passed, in
                // line with FieldReturnsHiddenData returning false.
                display_values.Clear();
                foreach (var value in result.Value)
                {
                    display_values.Add(value);
                }

                return ActionResult.Success;
            }

        }
        catch (Exception ex)
        {
            // Any failure, including one from the API call that GetResult rethrows directly, is
            // logged, shown to the user and returned as Error.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage(ex.Message);
            return ActionResult.Error;
        }
    }

    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        throw new NotSupportedException();
    }

    #endregion IKfiBrowse
}
