using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Financial data about the matter
    /// </summary>
    [DataContract]
    public class MattersReadFinancial
    {
        /// <summary>
        /// Whether or not an estimate warning is enabled
        /// </summary>
        [DataMember(Name = "estimateWarning", EmitDefaultValue = false)]
        public bool? EstimateWarning { get; set; }

        /// <summary>
        /// The value of the costs estimate
        /// </summary>
        [DataMember(Name = "costsEstimate", EmitDefaultValue = false)]
        public double? CostsEstimate { get; set; }

        /// <summary>
        /// The GST value of the costs estimate
        /// </summary>
        [DataMember(Name = "costsEstimateGST", EmitDefaultValue = false)]
        public double? CostsEstimateGST { get; set; }

        /// <summary>
        /// The dividend of the disbursements estimate
        /// </summary>
        [DataMember(Name = "disbursementsEstimate", EmitDefaultValue = false)]
        public double? DisbursementsEstimate { get; set; }

        /// <summary>
        /// The GST value of the disbursements estimate
        /// </summary>
        [DataMember(Name = "disbursementsEstimateGST", EmitDefaultValue = false)]
        public double? DisbursementsEstimateGST { get; set; }

        /// <summary>
        /// Gets or Sets CostAgreement
        /// </summary>
        [DataMember(Name = "costAgreement", EmitDefaultValue = false)]
        public MattersReadCostAgreement CostAgreement { get; set; }
    }
}
