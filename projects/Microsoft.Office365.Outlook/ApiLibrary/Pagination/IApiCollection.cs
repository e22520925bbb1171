using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Pagination
{
    /// <summary>
    /// The results of a Graph query, one page at a time; each call fetches its page into Items and tells whether it
    /// holds any.
    /// </summary>
    public interface IApiCollection<T>
    {
        IList<T> Items { get; }

        /// <summary>
        /// How many results the whole query has (as Graph counts them with the first page).
        /// </summary>
        int TotalCount { get; }

        Task<bool> GetFirstPageAsync(CancellationToken cancellation_token = default);

        Task<bool> GetNextPageAsync(CancellationToken cancellation_token = default);
    }
}
