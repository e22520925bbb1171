/*
 * Declares the version 2 card creation call, returning the create response wrapped in a
 * ClientResult.
 */
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    public interface ICardsApiV2
    {
        /// <returns>(Success, PublicDocsCreateCardResponse, ErrorMessage)</returns>
        Task<ClientResult<PublicDocsCreateCardResponse>> CardsPostAsync(CardsWriteCreateCard cards_write_create_card);
    }
}
