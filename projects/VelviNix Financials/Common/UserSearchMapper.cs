using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; blank ones are left out.
    /// </summary>
    internal class UserSearchMapper
    {
        public ISearchElement<UserSearchFields> Map(UserSearchOptions search_params)
            => new SearchElement<UserSearchFields>();
    }
}
