/*
 * Declares the version 2 call that lists tax codes, returned inside a ClientResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    public interface ITaxCodesApiV2
    {
        /// <returns>(Success, List of TaxCode, ErrorMessage)</returns>
        Task<ClientResult<List<TaxCode>>> TaxcodesGetAsync();
    }

}
