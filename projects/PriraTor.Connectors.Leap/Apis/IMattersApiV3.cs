using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    /// <summary>
    /// Fetches matters in pages, and can fetch only what changed since a given row version.
    /// </summary>
    public interface IMattersApiV3
    {
        /// <param name="row_version">If set, only returns matters that have changed since this value (you usually should provide a previous MatterListJson.row_ver_to value). If not set, returns all matters.</param>
        /// <param name="is_archived">Set this value to filter by whether the matters are archived or not:<para/>• If set to true, only archived matters are returned.<para/>• If set to false, only non-archived matters are returned.<para/>• If not set, returns all matters.</param>
        /// <param name="max_items">maximum number of matters to return, default is Leap.MatterListPaging.DEFAULT_ITEM_COUNT (100).<para/>You can specify a value in the range:<para/>• min. of Leap.MatterListPaging.MIN_ITEM_COUNT (0)<para/>• max. of Leap.MatterListPaging.MAX_ITEM_COUNT (5000)</param>
        /// <param name="is_current">Only active matters will be returned.</param>
        /// <returns>(Success, MatterListResponseNew, ErrorMessage)</returns>
        Task<ClientResult<MatterListResponseNew>> MattersGetAsync(string row_version = null, string is_archived = null, string max_items = null, string is_current = null);
    }
}
