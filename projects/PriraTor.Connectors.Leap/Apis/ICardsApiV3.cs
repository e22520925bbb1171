using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    /// <summary>
    /// Pass the row version from an earlier call to fetch only changed cards; leave it null for a
    /// full list.
    /// </summary>
    public interface ICardsApiV3
    {
        /// <param name="last_row_ver">Last known cards row ver. If left blank, all rows are returned.</param>
        /// <returns>(Success, CardListJson, ErrorMessage)</returns>
        Task<ClientResult<CardListJson>> CardGetCardsAsync(string includes = null, string last_row_ver = null);
    }
}
