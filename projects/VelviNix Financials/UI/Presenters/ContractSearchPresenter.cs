using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class ContractSearchPresenter : SearchPresenter<ContractSearchOptions, IContractDetails>
    {
        public ContractSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, ContractSearchOptions search_params, List<IContractDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
