using System.Collections.Generic;
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    /// <summary>
    /// Task codes come in two kinds, cost recovery and fee, each with its own list and create
    /// calls.
    /// </summary>
    public interface ITaskCodesApiV2
    {
        /// <summary>Get the list of Cost Recovery task codes from the firm</summary>
        Task<ClientResult<List<TaskCodeCostRecovery>>> TaskcodesCostRecoveryGetAsync();

        /// <param name="cost_recovery_task_code">The task code that is to be created in Leap</param>
        /// <param name="is_conversion">Whether the task code being created here are part of a conversion process. If true, no error result will be returned when inserting Fee Task Codes in conversion process.</param>
        /// <returns>(Success, SuccessResponseModel, ErrorMessage)</returns>
        Task<ClientResult<SuccessResponseModel>> TaskcodesCostRecoveryPostAsync(CostRecoveryTaskCode cost_recovery_task_code, string is_conversion = null);

        /// <summary>Obtain the list of fee task codes from the firm</summary>
        Task<ClientResult<List<TaskCodeFee>>> TaskcodesFeesGetAsync();

        /// <param name="fee_task_code">The task code that is to be created in Leap</param>
        /// <param name="is_conversion">Whether the task code being created here are part of a conversion process. If true, no error result will be returned when inserting Fee Task Codes in conversion process.</param>
        /// <returns>(Success, SuccessResponseModel, ErrorMessage)</returns>
        Task<ClientResult<SuccessResponseModel>> TaskcodesFeesPostAsync(FeeTaskCode fee_task_code, string is_conversion = null);
    }
}
