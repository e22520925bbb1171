using System.Collections.Generic;
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    /// <summary>
    /// Matter lookups: correspondence for one matter, plus simple and structured searches.
    /// </summary>
    public interface IMattersApiV1
    {
        /// <param name="matter_id">Unique number identifying the Matter.</param>
        /// <returns>(Success, DocListEntryJson, ErrorMessage)</returns>
        Task<ClientResult<DocListEntryJson>> MatterCorrespondencesGetAsync(string matter_id);

        /// <param name="query">The query term to search for</param>
        /// <param name="archived_only">Set to true to limit the result set to archived matters.</param>
        /// <returns>(Success, object, ErrorMessage)</returns>
        Task<ClientResult<object>> MattersSearchGetAsync(string query, string archived_only = null);

        /// <returns>(Success, MatterSearchItem collection, ErrorMessage)</returns>
        Task<ClientResult<IEnumerable<MatterSearchItem>>> MattersSearchPostAsync(MatterSearchQuery matter_search_terms);
    }
}
