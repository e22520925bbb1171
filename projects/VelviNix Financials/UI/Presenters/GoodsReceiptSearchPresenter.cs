using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class GoodsReceiptSearchPresenter : SearchPresenter<GoodsReceiptSearchOptions, IGoodsReceiptDetails>
    {
        public GoodsReceiptSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, GoodsReceiptSearchOptions search_params, List<IGoodsReceiptDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
