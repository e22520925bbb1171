using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.Common;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.UI.Presenters
{
    internal class UserSearchPresenter : SearchPresenter<UserSearchOptions, IUserDetails>
    {
        public UserSearchPresenter(ILogger logger, IFinancialsClient client, IEnumerable<string> display_fields, UserSearchOptions search_params, List<IUserDetails> initial_search_results)
            : base(logger, display_fields, initial_search_results)
        {
        }
    }
}
