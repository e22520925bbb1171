using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    /// <summary>
    /// Fetches a single cost recovery entry together with the data needed to edit it.
    /// </summary>
    public interface ICostRecoveryApiV2
    {
        /// <param name="tax_code_deleted">Optional: set to true to include deleted tax codes if required.</param>
        /// <returns>(Success, CostRecoveryInitialisationDataUpdate, ErrorMessage)</returns>
        Task<ClientResult<CostRecoveryInitialisationDataUpdate>> CostRecoveryIdGetAsync(string cost_recovery_id, string tax_code_deleted = null);
    }
}
