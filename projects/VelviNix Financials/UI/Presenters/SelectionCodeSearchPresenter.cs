using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class SelectionCodeSearchPresenter : SearchPresenter<SelectionCodeSearchOptions, ISelectionCodeDetail>
    {
        public SelectionCodeSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, SelectionCodeSearchOptions search_params, List<ISelectionCodeDetail> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
