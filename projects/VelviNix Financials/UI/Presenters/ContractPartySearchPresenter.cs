using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    /// <summary>
    /// This adds nothing to SearchPresenter beyond fixing the contract party options and record
    /// types; all behaviour is the base's.
    /// </summary>
    internal class ContractPartySearchPresenter : SearchPresenter<ContractPartySearchOptions, IContractPartyDetails>
    {
        public ContractPartySearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, ContractPartySearchOptions search_params, List<IContractPartyDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
