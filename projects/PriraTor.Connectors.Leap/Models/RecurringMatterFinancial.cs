/*
 * Carries cost and disbursement estimates with their GST amounts, a warning flag and action, and a
 * nested cost agreement, each optional in the JSON.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterFinancial
    {
        #region "Core members"
        [DataMember(Name = "estimateWarning", EmitDefaultValue = false)]
        public bool? EstimateWarning { get; set; }

        /// <summary>
        /// Each estimate and its GST figure are separate doubles, and this class derives neither
        /// from the other.
        /// </summary>
        [DataMember(Name = "costsEstimate", EmitDefaultValue = false)]
        public double? CostsEstimate { get; set; }

        [DataMember(Name = "costsEstimateGST", EmitDefaultValue = false)]
        public double? CostsEstimateGST { get; set; }

        [DataMember(Name = "disbursementsEstimate", EmitDefaultValue = false)]
        public double? DisbursementsEstimate { get; set; }

        [DataMember(Name = "disbursementsEstimateGST", EmitDefaultValue = false)]
        public double? DisbursementsEstimateGST { get; set; }

        /// <summary>
        /// A null CostAgreement drops the whole costAgreement key rather than writing an empty
        /// object.
        /// </summary>
        [DataMember(Name = "costAgreement", EmitDefaultValue = false)]
        public RecurringMatterCostAgreement CostAgreement { get; set; }

        [DataMember(Name = "estimateWarningAction", EmitDefaultValue = false)]
        public string EstimateWarningAction { get; set; }
        #endregion
    }
}
