/*
 * Declares the version 2 matter creation call, which returns the create-matter response wrapped in
 * a ClientResult.
 */
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    public interface IMattersApiV2
    {
        /// <returns>(Success, PublicDocsCreateMatterResponse, ErrorMessage)</returns>
        Task<ClientResult<PublicDocsCreateMatterResponse>> MattersPostAsync(MattersWriteCreateMatter matters_write_create_matter);
    }
}
