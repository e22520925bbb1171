using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class GoodsReceiptSearchCIPresenter : SearchPresenter<GoodsReceiptCISearchOptions, IGoodsReceiptDetailsCI>
    {
        public GoodsReceiptSearchCIPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, GoodsReceiptCISearchOptions search_params, List<IGoodsReceiptDetailsCI> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
