/*
 * Supplies the selectable values for one invoice custom field. The lookup settings hold the
 * field's name. LookupValuesAsync builds an accounts-payable client from the connection settings
 * and finds that name in the cached invoice custom field list. It then returns each of the field's
 * table values as a lookup value. A blank or unknown name gives a FailedIncorrectConfiguration
 * result rather than an exception. All work runs synchronously, and the result is wrapped with
 * Task.FromResult.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
  [ActionDescriptor("InvoiceCustomFieldValues", "Lookup Invoice Custom Field Values", Description = "Lookup Invoice Custom Field Values.")]
  class LookupInvoiceCustomFieldValues : ILookup
  {
    const string CUSTOM_FIELD = "CustomField";

    readonly Connector _connector;

    public LookupInvoiceCustomFieldValues(Connector connector)
    {
      // A missing connector fails at construction, before any lookup can run.
      _connector = connector ?? throw new ArgumentNullException(nameof(connector));
    }

    public bool SettingDefinitions(IContext context, ISettings lookup_settings)
    {
      lookup_settings.AddTextSetting(CUSTOM_FIELD, "Custom Field", "The custom field to lookup.");

      return true;
    }

    public Task<LookupValuesResult> LookupValuesAsync(
      IContext context,
      ISettings connection_settings,
      ClientAuthorisation client_authorisation,
      ISettings lookup_settings,
      CancellationToken cancellation_token)
    {
      // The client is disposed when the method returns; the deferred Select below reads only
      // custom_field, not the client.
      using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings, client_authorisation))
      {
        var custom_field_name = lookup_settings[CUSTOM_FIELD].Value;

        // A null or empty name stops here, before the custom field list is fetched.
        if (string.IsNullOrEmpty(custom_field_name))
        {
          context.LogDebugMessage(LogLevel.Info, "Custom Field name is required to lookup values.");

          return Task.FromResult(new LookupValuesResult(StatusCodes.FailedIncorrectConfiguration, "Custom Field name is required to lookup values."));
        }

        context.LogDebugMessage(LogLevel.Debug, "Getting custom fields");

        // Matching ignores case under the current culture, so "region" finds "Region"; if two
        // fields differ only by case, the first in the cached list wins.
        var custom_field = CachedLookups
          .GetInvoiceCustomFields(client)
          .FirstOrDefault(i => string.Equals(i.Name, custom_field_name, System.StringComparison.CurrentCultureIgnoreCase));

        if (custom_field == null)
        {
          context.LogDebugMessage(LogLevel.Info, $"Could not find Custom Field '{custom_field_name}'.");

          return Task.FromResult(new LookupValuesResult(StatusCodes.FailedIncorrectConfiguration, $"Could not find Custom Field '{custom_field_name}'."));
        }
                  
        // Each table value serves as both display name and stored value, e.g. "North" becomes Name
        // "North", Value "North".
        return Task.FromResult(
          new LookupValuesResult(
            StatusCodes.OkCompleted,
            custom_field
              .TableValues
              .Select(i => new LookupValue() { Name = i, Value = i })));
      }
    }
  }
}
