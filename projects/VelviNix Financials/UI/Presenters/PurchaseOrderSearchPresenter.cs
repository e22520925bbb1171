using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class PurchaseOrderSearchPresenter : SearchPresenter<PurchaseOrderSearchOptions, IPurchaseOrderDetails>
    {
        public PurchaseOrderSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, PurchaseOrderSearchOptions search_params, List<IPurchaseOrderDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
