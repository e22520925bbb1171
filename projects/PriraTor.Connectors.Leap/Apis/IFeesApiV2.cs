using System.Collections.Generic;
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis {
    /// <summary>
    /// Fees can be read, listed, created and updated here; the flags are strings, not bools.
    /// </summary>
    public interface IFeesApiV2
    {
        /// <param name="tax_code_deleted">Optional: set to true to include deleted tax codes if required.</param>
        /// <returns>(Success, FeeInitialisationDataUpdateModel, ErrorMessage)</returns>
        Task<ClientResult<FeeInitialisationDataUpdateModel>> FeeGetAsync(string fee_id, string tax_code_deleted = null);

        /// <returns>(Success, SuccessResponseModel, ErrorMessage)</returns>
        Task<ClientResult<SuccessResponseModel>> FeePutAsync(string fee_id, FeeUpdateModel fee_update_model);

        /// <param name="matter_id">Unique matter identifier.</param>
        /// <param name="fee_type">Optional: possible value is "time_entry", "fixed_fee" or "disbursement"</param>
        /// <param name="staff_id">Optional: person ID of who the fee was billed by.</param>
        /// <param name="date_to">Optional: pull all fees up to this date, inclusive. Format: YYYYMMDD.</param>
        /// <param name="date_from">Optional: pull all fees from this date, inclusive. Format: YYYYMMDD.</param>
        /// <param name="fee_status">Optional: accepts "unbilled", "invoiced" or an empty value. </param>
        /// <returns>(Success, List of FeeItemModel, ErrorMessage)</returns>
        Task<ClientResult<List<FeeItemModel>>> FeesGetAsync(string matter_id, string fee_type = null, string staff_id = null, string date_to = null, string date_from = null, string fee_status = null);

        /// <returns>(Success, SuccessResponseModel, ErrorMessage)</returns>
        Task<ClientResult<SuccessResponseModel>> FeePostAsync(FeeCreateModel fee_create_model);
    }
}
