using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    /// <summary>
    /// Gets the defaults needed before creating a fee; every filter is optional.
    /// </summary>
    public interface IFeesApiV1
    {
        /// <param name="matter_id">ID of Matter.</param>
        /// <param name="matter_billing_mode">Set to "percent_complete", "cost", "no_charge", "time" or "rate_per_item". If omitted, default "time" value will be assumed.</param>
        /// <param name="tax_code_deleted">Optional: set to true to include deleted tax codes if required.</param>
        /// <returns>(Success, FeeInitialisationDataCreateModel, ErrorMessage)</returns>
        Task<ClientResult<FeeInitialisationDataCreateModel>> FeeInitialisationDataGetAsync(string matter_id = null, string matter_billing_mode = null, string tax_code_deleted = null);
    }
}
