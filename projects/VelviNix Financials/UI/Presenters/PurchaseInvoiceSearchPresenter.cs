using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class PurchaseInvoiceSearchPresenter : SearchPresenter<PurchaseInvoiceSearchOptions, IPurchaseInvoiceDetails>
    {
        public PurchaseInvoiceSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, PurchaseInvoiceSearchOptions search_params, List<IPurchaseInvoiceDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
