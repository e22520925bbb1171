/*
 * Lists the invoice custom fields for selection. LookupProviderBase drives the lookup, and this
 * class supplies only the items and the format templates. LookupInvoiceCustomFieldValues reads the
 * same cached list, so a name picked here is one that lookup can find.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
  [ActionDescriptor("InvoiceCustomFields", "Lookup Invoice Custom Fields", Description = "Lookup Invoice Custom Fields.")]
  class LookupInvoiceCustomFields : LookupProviderBase<CustomFieldOptions>
  {
    /// <summary>
    /// Both the shown text and the stored output are the field's Name property.
    /// </summary>
    protected override string DefaultDisplayValueFormat => "{Name}";

    protected override string DefaultOutputValueFormat => "{Name}";

    public LookupInvoiceCustomFields(Connector connector)
      : base(connector)
    {
    }

    /// <summary>
    /// Returns the whole cached list; max_results is not applied here.
    /// </summary>
    protected override Task<IEnumerable<CustomFieldOptions>> LookupItemsAsync(
      IContext context,
      ISettings connection_settings,
      ClientAuthorisation client_authorisation,
      ISettings lookup_settings,
      int max_results)
    {
      // Connector comes from the base class, which received it in the constructor.
      using (var client = Connector.CreateClientApi<AccountsPayableApi>(context, connection_settings, client_authorisation))
      {
        return Task
          .FromResult(
          CachedLookups
            .GetInvoiceCustomFields(client)
            .AsEnumerable());
      }
    }

    }
}
