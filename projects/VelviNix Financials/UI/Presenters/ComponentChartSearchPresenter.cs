using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    /// <summary>
    /// This adds nothing to SearchPresenter beyond fixing its options and record types; all
    /// behaviour comes from the base.
    /// </summary>
    internal class ComponentChartSearchPresenter : SearchPresenter<ComponentChartSearchOptions, IComponentChartDetails>
    {
        public ComponentChartSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, ComponentChartSearchOptions search_params, List<IComponentChartDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
