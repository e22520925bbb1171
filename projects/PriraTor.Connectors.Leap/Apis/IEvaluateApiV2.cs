/*
 * Declares the version 2 path evaluation call, returning the evaluation response wrapped in a
 * ClientResult.
 */
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    public interface IEvaluateApiV2
    {
        /// <returns>(Success, EvaluatePathV3Response, ErrorMessage)</returns>
        Task<ClientResult<EvaluatePathV3Response>> EvaluatePathsPostAsync(EvaluatePathsV3 evaluate_paths_V3);
    }
}
