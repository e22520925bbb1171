/*
 * Validates by running a configurable lookup query and judging the outcome by whether the query
 * returns any results. SettingDefinitions registers the query text and a list setting whose
 * choices are the descriptions of the IndexValidationModes values, defaulting to
 * SuccessWhenExists. ValidateValues creates a client and rejects a query that is blank after
 * placeholder replacement. It then runs the escaped query through SearchView and sets is_valid
 * from whether results exist, according to the chosen mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
  public class IndexValidation :
    IValidation
  {
    private const string LOOKUP_QUERY = "LookupQuery";
    private const string VALIDATION_MODE = "ValidationMode";

    private readonly IClientConnector _connector;

    internal IndexValidation(
      IClientConnector connector)
    {
      _connector = connector;
    }

    #region IActionProvider

    public bool
    SettingDefinitions(
      IContext context,
      ISettings setting_definitions)
    {
      // The list offers descriptions rather than enum names, so the stored value is a description
      // string that LoadSettings converts back with EnumUtil.GetValue.
      var validationModeList = Enum.GetValues(typeof(IndexValidationModes))
        .Cast<IndexValidationModes>()
        .Select(i => i.GetDescription())
        .ToArray();

      setting_definitions.AddTextSetting(LOOKUP_QUERY, "Lookup Query", "Lookup query to find an index if it exists");
      setting_definitions.AddListSetting(VALIDATION_MODE, "Validation Mode", "The validation mode to apply based on the lookup results", ConnectorEditModes.List, IndexValidationModes.SuccessWhenExists.GetDescription(), validationModeList);

      return true;
    }
    #endregion

    #region IValidation 

    private static IndexValidationSettings
    LoadSettings(
      IContext context,
      ISettings validation_settings)
    {
      return new IndexValidationSettings
      {
        LookupQuery = validation_settings[LOOKUP_QUERY].Value,
        ValidationMode = EnumUtil.GetValue<IndexValidationModes>(validation_settings[VALIDATION_MODE].Value),
      };
    }

    public ActionResult
    ValidateValues(
      IContext context,
      ISettings connection_settings,
      ISettings validation_settings,
      IEnumerable<string> values_to_validate,
      IList<string> validation_errors,
      out bool is_valid)
    {
      // Set first so that every early return and the exception path report the values as invalid.
      is_valid = false;

      try
      {
        if (!_connector.CreateClient(context, connection_settings, out var client))
          return ActionResult.GeneralError;

        var settings = LoadSettings(context, validation_settings);

        // The blank check runs on the placeholder-replaced text, so a query whose placeholders all
        // resolve to nothing is also rejected. That case adds a validation error and returns
        // GeneralError.
        if (string.IsNullOrEmpty(context.ReplacePlaceholders(settings.LookupQuery)))
        {
          context.Logger.LogWarning("Validation lookup must not be blank");
          validation_errors.Add("Validation lookup must not be blank");
          return ActionResult.GeneralError;
        }

        // The query actually sent is built by the escaping helper from the raw setting, not taken
        // from the string checked above.
        var query = LookupQueryUtil.EscapeAndReplacePlaceholders(context, settings.LookupQuery);
        context.Logger.LogInformation($"Executing validation lookup");
        var searchResult = client.SearchView(query);
        // A failed search returns GeneralError with is_valid still false, whatever the validation
        // mode.
        if(!searchResult.Success)
        {
          context.Logger.LogInformation($"Validation lookup query failed");
          context.LogUserErrorMessage($"Validation lookup query failed.");
          return ActionResult.GeneralError;
        }

        switch (settings.ValidationMode)
        {
          // Valid only when the lookup finds nothing; a null result list counts as empty, so it
          // also yields valid.
          case IndexValidationModes.FailWhenExists:
          {
            is_valid = !(searchResult.Value?.Any() ?? false);
            return ActionResult.Success;
          }

          // Every other mode, including SuccessWhenExists, is valid only when at least one result
          // is returned. For example, zero results give false here but true under FailWhenExists.
          default:
          {
          is_valid = searchResult.Value?.Any() ?? false;
          return ActionResult.Success;
          }
        }
      }
      catch (Exception ex)
      {
        context.Logger.LogWarning(ex, ex.ToString());
        context.LogUserErrorMessage($"ValidateValues Ex: {ex.Message}");
        return ActionResult.GeneralError;
      }
    }
    #endregion
  }
}
