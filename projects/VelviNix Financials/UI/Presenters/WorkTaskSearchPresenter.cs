using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class WorkTaskSearchPresenter : SearchPresenter<WorkTaskSearchOptions, IWorkTaskDetails>
    {
        public WorkTaskSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, WorkTaskSearchOptions search_params, List<IWorkTaskDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
