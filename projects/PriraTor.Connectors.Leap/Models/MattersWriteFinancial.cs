/*
 * Financial estimates for a matter write: a warning flag, cost and disbursement estimates each
 * paired with a GST figure, and the cost agreement. Amounts are Nullable<double>; null drops the
 * key, while 0 is still sent.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteFinancial
    {
        #region Nullable Properties

        [DataMember(Name = "estimateWarning", EmitDefaultValue = false)]
        public Nullable<bool> EstimateWarning { get; set; }
        [DataMember(Name = "costsEstimate", EmitDefaultValue = false)]
        public Nullable<double> CostsEstimate { get; set; }
        /// <summary>
        /// GST is a separate member from costsEstimate; nothing here derives one from the other.
        /// </summary>
        [DataMember(Name = "costsEstimateGST", EmitDefaultValue = false)]
        public Nullable<double> CostsEstimateGST { get; set; }
        [DataMember(Name = "disbursementsEstimate", EmitDefaultValue = false)]
        public Nullable<double> DisbursementsEstimate { get; set; }
        [DataMember(Name = "disbursementsEstimateGST", EmitDefaultValue = false)]
        public Nullable<double> DisbursementsEstimateGST { get; set; }
        [DataMember(Name = "costAgreement", EmitDefaultValue = false)]
        public MattersWriteCostAgreement CostAgreement { get; set; }

        #endregion
    }
}
