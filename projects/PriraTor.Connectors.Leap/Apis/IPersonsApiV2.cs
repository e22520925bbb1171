/*
 * Declares the version 2 person creation call, returning the person response wrapped in a
 * ClientResult.
 */
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    public interface IPersonsApiV2
    {
        /// <returns>(Success, PublicDocsPersonResponse, ErrorMessage)</returns>
        Task<ClientResult<PublicDocsPersonResponse>> PersonsPostAsync(PersonsCreatePerson persons_create_person);
    }
}
