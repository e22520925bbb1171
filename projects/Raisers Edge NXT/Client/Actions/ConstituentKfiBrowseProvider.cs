/*
 * Provides a single-value browse field that opens a constituent search window and, once the user
 * confirms a choice, fetches that constituent's full record and formats it into display and hidden
 * values. SettingDefinitions registers the settings that SelectConstituent and
 * FieldReturnsHiddenData later read by id. ShowBrowseDialog builds an API client factory from the
 * connection settings and passes it to SelectConstituent, which drives the window, the fetch and
 * the formatting. GetFieldValues throws NotSupportedException, so in this class values come from
 * the dialog path. Failures are logged, shown to the user and returned as ActionResult.Error
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.Client.Windows;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
  internal class ConstituentKfiBrowseProvider : IKfiBrowse
  {
    /// <summary>
    /// These ids tie the settings added in SettingDefinitions to the lookups by indexer elsewhere
    /// in the class, so each string must match in both places.
    /// </summary>
    private const string INCLUDE_INACTIVE = "IncludeInactive";
    private const string SEARCH_FOR_NAME_PARAM_ID = "SearchForName";
    private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
    private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";
    private const string SEARCH_WINDOW_POSITION = "SearchWindowPosition";
    private readonly Connector _connector;

    public ConstituentKfiBrowseProvider(Connector connector)
    {
      _connector = connector;
    }

    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
      kfi_field_settings.AddCheckBoxSetting(INCLUDE_INACTIVE, "Include Inactive", "Include inactive Constituents", "true", "false", false);
      kfi_field_settings.AddTextSetting(SEARCH_FOR_NAME_PARAM_ID, "Search For Name", "Enter the name to automatically search for when the constituent search form is shown, or leave blank to ignore");
      kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{Id}\")", default_value: "{Id}");
      kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{LookupId}\")");
      // The window position is kept as a hidden text setting, and the setting object itself is
      // handed to ShowDialog.
      kfi_field_settings.AddTextSetting(SEARCH_WINDOW_POSITION, "Search Window Position", "");
      kfi_field_settings[SEARCH_WINDOW_POSITION].Visible = false;
      return true;
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
      // Hidden data is reported only when an output format is set: "{LookupId}" gives true, while
      // an empty or null value gives false.
      returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
      return ActionResult.Success;
    }

    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
    {
      // A single value with browse fits ShowBrowseDialog being the working entry point, while
      // GetFieldValues throws.
      field_type = KfiFieldTypes.SingleValueWithBrowse;
      return ActionResult.Success;
    }

    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
      throw new NotSupportedException();
    }

    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
      try
      {
        // The factory is built on each call from the current connection settings; this try also
        // covers failures in its constructor, which SelectConstituent's own handlers cannot see.
        var client_factory = new ApiClientFactory(context, _connector, connection_settings);
        return SelectConstituent(context, client_factory, kfi_field_settings, display_values, hidden_values);
      }
      catch (Exception ex)
      {
        context.Logger.LogWarning(ex, ex.ToString());
        context.LogUserErrorMessage(ex.Message);
        return ActionResult.Error;
      }
    }

    private static ActionResult SelectConstituent(IContext context, ApiClientFactory client_factory, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
      try
      {
        bool include_inactive = kfi_field_settings[INCLUDE_INACTIVE].Checked;
        // The false flag contrasts with the true passed by the repeatable membership lookup, which
        // formats a list instead of one model.
        var value_builder = new KfiBrowseValueBuilder(false, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

        // The configured name goes through ReplacePlaceholders first, so an empty result after
        // substitution leaves auto-search off.
        string search_text = context.ReplacePlaceholders(kfi_field_settings[SEARCH_FOR_NAME_PARAM_ID].Value);

        var window = new ConstituentSearchWindow(context.Logger, client_factory)
        {
          IncludeInactive = include_inactive,
        };

        // With no search text the window opens without searching; with text it searches for that
        // name as soon as it is shown.
        if (!string.IsNullOrEmpty(search_text))
        {
          window.AutoSearch = true;
          window.SearchText = search_text;
        }

        var dialog_result = context.GetService<IWindowManager>().ShowDialog(window, kfi_field_settings[SEARCH_WINDOW_POSITION], context.OwnerWindowHandle);

        // Only an explicit true counts as confirmation; any other result falls through to
        // Cancelled and leaves both value lists untouched.
        if (dialog_result == true)
        {
          string constituent_id = window.SelectedItem.Id;
          context.Logger.LogInformation($"User selected constituent: {constituent_id}");

          using (var client = client_factory.CreateConstituentClient())
          {
            context.Logger.LogInformation("Fetching constituent details");
            // Blocking on .Result wraps any API failure in an AggregateException, which is why the
            // first catch below unwraps it.
            var model = Task.Run(() => client.ConstituentGetAsync(constituent_id)).Result;

            // Values are built from the freshly fetched full record rather than from the search
            // row the user selected.
            value_builder.PopulateValues(new ConstituentReader(context.Logger), model, display_values, hidden_values);
            return ActionResult.Success;
          }
        }

        return ActionResult.Cancelled;
      }
      catch (AggregateException ai)
      {
        // Flattening and taking the inner exception makes the log and the user message show the
        // API's own error instead of the generic wrapper text.
        var ex = ai.Flatten().InnerException;
        context.Logger.LogWarning(ex, ex.ToString());
        context.LogUserErrorMessage(ex.Message);
        return ActionResult.Error;
      }
      catch (Exception ex)
      {
        context.Logger.LogWarning(ex, ex.ToString());
        context.LogUserErrorMessage(ex.Message);
        return ActionResult.Error;
      }
    }
  }
}
