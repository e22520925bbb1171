/*
 * Holds a matter's accounting settings under camelCase JSON keys, with null members omitted. Fee
 * and disbursement estimates each have a separate GST figure, held as its own double and not
 * computed from the estimate here. Invoice settings and the cost agreement are nested objects
 * mapped by their own DataContract classes.
 */
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the matter accounting attributes from Leap.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterAccountingJson
    {
        [DataMember(Name = "feeEstimate", EmitDefaultValue = false)]
        public double? FeeEstimate { get; set; }

        [DataMember(Name = "feeEstimateGST", EmitDefaultValue = false)]
        public double? FeeEstimateGST { get; set; }

        [DataMember(Name = "disbursementsEstimate", EmitDefaultValue = false)]
        public double? DisbursementsEstimate { get; set; }

        [DataMember(Name = "disbursementsEstimateGST", EmitDefaultValue = false)]
        public double? DisbursementsEstimateGST { get; set; }

        [DataMember(Name = "showEstimateWarning", EmitDefaultValue = false)]
        public bool? ShowEstimateWarning { get; set; }

        [DataMember(Name = "minimumCreditBalance", EmitDefaultValue = false)]
        public double? MinimumCreditBalance { get; set; }

        [DataMember(Name = "creditBalanceWarning", EmitDefaultValue = false)]
        public bool? CreditBalanceWarning { get; set; }

        /// <summary>
        /// InvoiceSettings maps to InvoiceFixedJson, whose fixed and fixedAmount members are both
        /// nullable, so either may be missing.
        /// </summary>
        [DataMember(Name = "invoiceSettings", EmitDefaultValue = false)]
        public InvoiceFixedJson InvoiceSettings { get; set; }

        [DataMember(Name = "costAgreement", EmitDefaultValue = false)]
        public CostAgreementJson CostAgreement { get; set; }

        [DataMember(Name = "taxFree", EmitDefaultValue = false)]
        public bool? TaxFree { get; set; }

        [DataMember(Name = "debtorNote", EmitDefaultValue = false)]
        public string DebtorNote { get; set; }

        [DataMember(Name = "billingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }

        /// <summary>
        /// LegalAid is typed object rather than the LegalAid class, so the declared type gives the
        /// serializer no shape for it; check the runtime type of whatever it holds before use.
        /// </summary>
        [DataMember(Name = "legalAid", EmitDefaultValue = false)]
        public object LegalAid { get; set; }
    }
}
