using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    /// <summary>
    /// Cost recovery entries are created and updated here, and listed per matter.
    /// </summary>
    public interface ICostRecoveryApiV1
    {
        /// <returns>(Success, SuccessResponseModel, ErrorMessage)</returns>
        Task<ClientResult<SuccessResponseModel>> CostRecoveryIdPutAsync(string cost_recovery_id, CostRecoveryUpdateModel cost_recovery_update_model);

        /// <returns>(Success, SuccessResponseModel, ErrorMessage)</returns>
        Task<ClientResult<SuccessResponseModel>> CostRecoveryPostAsync(CostRecoveryCreateModel cost_recovery_create_model);

        /// <param name="matter_id">Unique matter identifier</param>
        /// <param name="row_version">If this parameter is not passed, then all records from all documents attached to the matter are returned. If a value is sent, the service will return all the records from the documents whose ids are higher than the value sent. For example: to get all the documents based on the matter id 123 and document id higher than 459 then: "/v1/matters/123/cost-recovery?row_version=459"</param>
        /// <param name="cr_status">Leave empty to get default values - both unbilled and invoiced costs recovery.<para/>Use "unbilled", "invoiced" or both to specify.<para/>Use * to return all available statuses.</param>
        /// <returns>(Success, MatterItemModel, ErrorMessage)</returns>
        Task<ClientResult<MatterItemModel>> MattersMatterIdCostrecoveryGetAsync(string matter_id, string row_version = null, string cr_status = null);
    }
}
