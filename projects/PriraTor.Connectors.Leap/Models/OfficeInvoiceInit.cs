using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Initial invoice information
    /// </summary>
    [DataContract]
    public class OfficeInvoiceInit
    {
        /// <summary>
        /// Gets or Sets Preferences
        /// </summary>
        [DataMember(Name = "Preferences", EmitDefaultValue = false)]
        public Preferences Preferences { get; set; }

        /// <summary>
        /// Gets or Sets LastInvoiceNumber
        /// </summary>
        [DataMember(Name = "LastInvoiceNumber", EmitDefaultValue = false)]
        public string LastInvoiceNumber { get; set; }

        /// <summary>
        /// Gets or Sets TaxCodes
        /// </summary>
        [DataMember(Name = "TaxCodes", EmitDefaultValue = false)]
        public List<InitialisationTaxCode> TaxCodes { get; set; }

        /// <summary>
        /// Gets or Sets Layouts
        /// </summary>
        [DataMember(Name = "Layouts", EmitDefaultValue = false)]
        public List<InvoiceLayoutList> Layouts { get; set; }

        /// <summary>
        /// Gets or Sets OfficePaymentItems
        /// </summary>
        [DataMember(Name = "OfficePaymentItems", EmitDefaultValue = false)]
        public List<InitialisationOfficePaymentItem> OfficePaymentItems { get; set; }

        /// <summary>
        /// Gets or Sets OfficeDisbJournItems
        /// </summary>
        [DataMember(Name = "OfficeDisbJournItems", EmitDefaultValue = false)]
        public List<InitialisationOfficeDisbJournItem> OfficeDisbJournItems { get; set; }

        /// <summary>
        /// Gets or Sets AnticipatedDisbursements
        /// </summary>
        [DataMember(Name = "AnticipatedDisbursements", EmitDefaultValue = false)]
        public List<InitialisationOfficeAnticipatedDisbursement> AnticipatedDisbursements { get; set; }

        /// <summary>
        /// Gets or Sets Fees
        /// </summary>
        [DataMember(Name = "Fees", EmitDefaultValue = false)]
        public List<InitialisationFee> Fees { get; set; }

        /// <summary>
        /// Gets or Sets CostRecoveries
        /// </summary>
        [DataMember(Name = "CostRecoveries", EmitDefaultValue = false)]
        public List<InitialisationCostRecovery> CostRecoveries { get; set; }

        /// <summary>
        /// Gets or Sets TransOtherBillModeCount
        /// </summary>
        [DataMember(Name = "TransOtherBillModeCount", EmitDefaultValue = false)]
        public int? TransOtherBillModeCount { get; set; }

        /// <summary>
        /// Gets or Sets MatterFixed
        /// </summary>
        [DataMember(Name = "MatterFixed", EmitDefaultValue = false)]
        public int? MatterFixed { get; set; }

        /// <summary>
        /// Gets or Sets MatterFixedAmount
        /// </summary>
        [DataMember(Name = "MatterFixedAmount", EmitDefaultValue = false)]
        public double? MatterFixedAmount { get; set; }

        /// <summary>
        /// Gets or Sets TrustBalAmount
        /// </summary>
        [DataMember(Name = "TrustBalAmount", EmitDefaultValue = false)]
        public double? TrustBalAmount { get; set; }

        /// <summary>
        /// Gets or Sets CreditBalAmount
        /// </summary>
        [DataMember(Name = "CreditBalAmount", EmitDefaultValue = false)]
        public double? CreditBalAmount { get; set; }

        /// <summary>
        /// Gets or Sets PTFAmount
        /// </summary>
        [DataMember(Name = "PTFAmount", EmitDefaultValue = false)]
        public double? PTFAmount { get; set; }

        /// <summary>
        /// Gets or Sets TaskCodeFees
        /// </summary>
        [DataMember(Name = "TaskCodeFees", EmitDefaultValue = false)]
        public List<InitialisationTaskCodeFee> TaskCodeFees { get; set; }

        /// <summary>
        /// Gets or Sets TaskCodeCostRecoveries
        /// </summary>
        [DataMember(Name = "TaskCodeCostRecoveries", EmitDefaultValue = false)]
        public List<InitialisationTaskCodeCostRecovery> TaskCodeCostRecoveries { get; set; }

        /// <summary>
        /// Gets or Sets RapidPayCountryCode
        /// </summary>
        [DataMember(Name = "RapidPayCountryCode", EmitDefaultValue = false)]
        public int? RapidPayCountryCode { get; set; }

        /// <summary>
        /// Gets or Sets Warning
        /// </summary>
        [DataMember(Name = "Warning", EmitDefaultValue = false)]
        public string Warning { get; set; }

        /// <summary>
        /// Gets or Sets IsRapidPayDisabled
        /// </summary>
        [DataMember(Name = "IsRapidPayDisabled", EmitDefaultValue = false)]
        public bool? IsRapidPayDisabled { get; set; }
    }

}
