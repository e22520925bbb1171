/*
 * Lists one constituent's memberships as a repeatable field with no browse dialog.
 * SettingDefinitions registers the constituent id and two format settings and subscribes
 * OnSettingBrowsing, so browsing either format lets the user pick membership property names that
 * are appended as {Name} placeholders. GetFieldValues resolves the id, calls the membership list
 * endpoint synchronously, clears both output lists and fills them through KfiBrowseValueBuilder
 * with a MembershipReader. ShowBrowseDialog throws NotSupportedException, so values come only from
 * GetFieldValues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups.ModelReaders;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
  internal class ConstituentMembershipsLookup : IKfiBrowse
  {
    private const string CONSTITUENT_ID = "ConstituentId";
    private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
    private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";
    private readonly Connector _connector;

    public ConstituentMembershipsLookup(Connector connector)
    {
      _connector = connector;
    }

    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
      kfi_field_settings.AddTextSetting(CONSTITUENT_ID, "Constituent Id", "Id of the constituent whose memberships are to be listed");
      kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{Id}\")", default_value: "{Id}");
      kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{LookupId}\")");

      // Subscribing here connects the browse buttons on the two format settings to the property
      // picker below.
      kfi_field_settings.SettingBrowsing += OnSettingBrowsing;
      return true;
    }

    private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
    {
      try
      {
        string id = e.CurrentSetting.Id;
        // Browsing any other setting is ignored.
        if (id == DISPLAY_VALUE_FORMAT || id == HIDDEN_VALUE_FORMAT)
        {
          var reader = new MembershipReader(e.Context.Logger);

          if (e.Context.GetService<IFormTools>().ShowChooseFromListForm("Membership Properties", "", reader.PropertyNames, null, true, out IEnumerable<string> selected_names, null, e.Context.OwnerWindowHandle) == ActionResult.Success)
          {
            // Picking Id and Type yields "{Id} {Type}"; += appends it directly after any existing
            // text, with no separator before it.
            var placeholders = selected_names.Select(n => "{" + n + "}");
            e.NewValue += string.Join(" ", placeholders);
          }
        }
      }
      catch (Exception ex)
      {
        // Picker errors are only logged, so the user sees no message and the setting value is left
        // unchanged.
        e.Context.Logger.LogWarning(ex, ex.ToString());
      }
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
      returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
      return ActionResult.Success;
    }

    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
    {
      field_type = KfiFieldTypes.Repeatable;
      return ActionResult.Success;
    }

    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
      try
      {
        // The id passes through ReplacePlaceholders, so the emptiness check below applies to the
        // substituted value and stops the call before any API client is created.
        string constituent_id = context.ReplacePlaceholders(kfi_field_settings[CONSTITUENT_ID].Value);
        string display_value_format = kfi_field_settings[DISPLAY_VALUE_FORMAT].Value;
        string hidden_value_format = kfi_field_settings[HIDDEN_VALUE_FORMAT].Value;

        if (string.IsNullOrEmpty(constituent_id))
        {
          context.Logger.LogWarning("Constituent ID is required to lookup memberships");
          context.LogUserErrorMessage("Constituent ID is required to lookup memberships");
          return ActionResult.Error;
        }

        var client_factory = new ApiClientFactory(context, _connector, connection_settings);

        using (var client = client_factory.CreateConstituentClient())
        {
          context.Logger.LogInformation($"Getting constituent {constituent_id} memberships");
          // GetAwaiter().GetResult() rethrows the original exception instead of an
          // AggregateException, so the single catch reports the API's own message.
          var result = Task.Run(() => client.MembershiplistSingleconstituentAsync(constituent_id)).GetAwaiter().GetResult();
          context.Logger.LogInformation($"Lookup returned {result.Value.Count} results");

          // Both lists are cleared first so that repeated calls replace earlier results instead of
          // adding to them.
          display_values.Clear();
          hidden_values.Clear();

          // The true flag matches the repeatable field type; the builder receives the whole
          // membership list, and the values it produces are written into the two cleared lists.
          var value_builder = new KfiBrowseValueBuilder(true, display_value_format, hidden_value_format);
          var reader = new MembershipReader(context.Logger);

          value_builder.PopulateValues(reader, result.Value, display_values, hidden_values);
          return ActionResult.Success;
        }
      }
      catch (Exception ex)
      {
        context.Logger.LogWarning(ex, ex.ToString());
        context.LogUserErrorMessage(ex.Message);
        return ActionResult.Error;
      }
    }

    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
      throw new NotSupportedException();
    }
  }
}
