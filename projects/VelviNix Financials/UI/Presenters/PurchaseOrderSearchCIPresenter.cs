using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class PurchaseOrderSearchCIPresenter : SearchPresenter<PurchaseOrderCISearchOptions, IPurchaseOrderDetailsCI>
    {
        public PurchaseOrderSearchCIPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, PurchaseOrderCISearchOptions search_params, List<IPurchaseOrderDetailsCI> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
