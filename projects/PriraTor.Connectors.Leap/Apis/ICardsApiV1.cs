/*
 * Declares the version 1 card search calls, a query string for one card and a query model for a
 * list, each returning its data asynchronously inside a ClientResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    public interface ICardsApiV1
    {
        /// <returns>(Success, Simple search : CloudSearchCardDetails, ErrorMessage)</returns>
        Task<ClientResult<CloudSearchCardDetails>> CardsSearchGetAsync(string query);

        /// <returns>(Success, Advanced search: List<CloudSearchCardDetails>, ErrorMessage)</returns>
        Task<ClientResult<List<CloudSearchCardDetails>>> CardsSearchPostAsync(AdvancedCardSearchQuery query);
    }
}
