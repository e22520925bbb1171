using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class SupplierSearchPresenter : SearchPresenter<SupplierSearchOptions, IChartAccountDetails>
    {
        public SupplierSearchPresenter(ILogger logger, IFinancialsClient client, LocalisationHelper localisation, IEnumerable<string> display_fields, SupplierSearchOptions search_params, List<IChartAccountDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
