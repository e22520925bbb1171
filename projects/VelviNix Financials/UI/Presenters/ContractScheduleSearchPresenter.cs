using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class ContractScheduleSearchPresenter : SearchPresenter<ContractScheduleSearchOptions, IContractScheduleDetails>
    {
        public ContractScheduleSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, ContractScheduleSearchOptions search_params, List<IContractScheduleDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
