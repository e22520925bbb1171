using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class PurchaseOrderDissectionSearchPresenter : SearchPresenter<PurchaseOrderDissectionSearchOptions, IPurchaseOrderDissectionDetails>
    {
        public PurchaseOrderDissectionSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, PurchaseOrderDissectionSearchOptions search_params, List<IPurchaseOrderDissectionDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
