/*
 * Holds one invoice record as exchanged with Leap, mapped by DataContract so that each member is
 * written under the exact key in its Name. Every member is nullable or a reference type with
 * EmitDefaultValue set to false. A null member is left out of the output, while a set 0, false or
 * empty list is still written. On reading, a missing key leaves the member null. Scalar header
 * fields sit alongside nested lists and objects from other model classes, so one instance can
 * carry an invoice together with those related collections and settings.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Leap.Models;
using System.Runtime.Serialization;

/// <summary>
/// This class define all the Invoice attributes from the Leap Database.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// DataContract makes serialization opt-in: a property added here without a DataMember
    /// attribute is neither written nor read.
    /// </summary>
    [DataContract]
    public  class Invoice
    {
        /// <summary>
        /// The Name values are case-sensitive wire keys; renaming a C# property is harmless, but
        /// changing a Name changes the key the serializer matches.
        /// </summary>
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public int? AutoNumber { get; set; }

        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }

        /// <summary>
        /// Deleted, ReversedOrReversal and Status are plain integer codes; the values they can take
        /// are not defined in this class.
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public int? Deleted { get; set; }

        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public int? ReversedOrReversal { get; set; }

        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public int? Status { get; set; }

        [DataMember(Name = "DebtorCardGUID", EmitDefaultValue = false)]
        public Guid? DebtorCardGUID { get; set; }

        [DataMember(Name = "BillToAddressee", EmitDefaultValue = false)]
        public string BillToAddressee { get; set; }

        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        [DataMember(Name = "LayoutName", EmitDefaultValue = false)]
        public string LayoutName { get; set; }

        [DataMember(Name = "InvoiceLayoutGUID", EmitDefaultValue = false)]
        public Guid? InvoiceLayoutGUID { get; set; }

        /// <summary>
        /// RowVers is a 64-bit integer; because it is nullable and EmitDefaultValue is false, an
        /// invoice built without it sends no RowVers key at all rather than 0.
        /// </summary>
        [DataMember(Name = "RowVers", EmitDefaultValue = false)]
        public long? RowVers { get; set; }

        [DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
        public DateTime? DeletedDate { get; set; }

        [DataMember(Name = "DateDue", EmitDefaultValue = false)]
        public DateTime? DateDue { get; set; }

        [DataMember(Name = "LateFeesParentInvGUID", EmitDefaultValue = false)]
        public Guid? LateFeesParentInvGUID { get; set; }

        [DataMember(Name = "BTIRef", EmitDefaultValue = false)]
        public string BTIRef { get; set; }

        /// <summary>
        /// LABillingJson, like ExternalJSON and LAMatterJSON below, is a plain string: the
        /// serializer writes it as an escaped string value and does not parse its contents, so any
        /// structure inside must be read separately.
        /// </summary>
        [DataMember(Name = "LABillingJson", EmitDefaultValue = false)]
        public string LABillingJson { get; set; }

        [DataMember(Name = "LABillingStage", EmitDefaultValue = false)]
        public int? LABillingStage { get; set; }

        [DataMember(Name = "MatterBillingMode", EmitDefaultValue = false)]
        public int? MatterBillingMode { get; set; }

        [DataMember(Name = "LAExceptional", EmitDefaultValue = false)]
        public int? LAExceptional { get; set; }

        [DataMember(Name = "LACRMPSFFExceeded", EmitDefaultValue = false)]
        public int? LACRMPSFFExceeded { get; set; }

        [DataMember(Name = "ReversalDetails", EmitDefaultValue = false)]
        public string ReversalDetails { get; set; }

        /// <summary>
        /// Amounts use double?, so a value of 0 is still written while null is omitted; that is how
        /// an absent amount stays distinct from a zero one.
        /// </summary>
        [DataMember(Name = "PTFAmount", EmitDefaultValue = false)]
        public double? PTFAmount { get; set; }

        [DataMember(Name = "TrustBalAmount", EmitDefaultValue = false)]
        public double? TrustBalAmount { get; set; }

        [DataMember(Name = "CreditBalAmount", EmitDefaultValue = false)]
        public double? CreditBalAmount { get; set; }

        /// <summary>
        /// List members come back null, not empty, when their key is missing, so check for null
        /// before iterating any of them.
        /// </summary>
        [DataMember(Name = "OfficePaymentItems", EmitDefaultValue = false)]
        public List<InitialisationOfficePaymentItem> OfficePaymentItems { get; set; }

        [DataMember(Name = "OfficeDisbJournItems", EmitDefaultValue = false)]
        public List<InitialisationOfficeDisbJournItem> OfficeDisbJournItems { get; set; }

        [DataMember(Name = "AnticipatedDisbursements", EmitDefaultValue = false)]
        public List<InitialisationOfficeAnticipatedDisbursement> AnticipatedDisbursements { get; set; }

        [DataMember(Name = "Fees", EmitDefaultValue = false)]
        public List<InitialisationFee> Fees { get; set; }

        [DataMember(Name = "CostRecoveries", EmitDefaultValue = false)]
        public List<InitialisationCostRecovery> CostRecoveries { get; set; }

        [DataMember(Name = "Preferences", EmitDefaultValue = false)]
        public Preferences Preferences { get; set; }

        [DataMember(Name = "TaxCodes", EmitDefaultValue = false)]
        public List<InitialisationTaxCode> TaxCodes { get; set; }

        [DataMember(Name = "Layouts", EmitDefaultValue = false)]
        public List<InvoiceLayoutList> Layouts { get; set; }

        [DataMember(Name = "Receipts", EmitDefaultValue = false)]
        public List<Receipt> Receipts { get; set; }

        [DataMember(Name = "CreditApplications", EmitDefaultValue = false)]
        public List<CreditApplication> CreditApplications { get; set; }

        [DataMember(Name = "Adjustments", EmitDefaultValue = false)]
        public List<Adjustment> Adjustments { get; set; }

        [DataMember(Name = "TaskCodeFees", EmitDefaultValue = false)]
        public List<InitialisationTaskCodeFee> TaskCodeFees { get; set; }

        [DataMember(Name = "TaskCodeCostRecoveries", EmitDefaultValue = false)]
        public List<InitialisationTaskCodeCostRecovery> TaskCodeCostRecoveries { get; set; }

        /// <summary>
        /// InvoiceXMLItems is a nested object holding two strings, serialized as its own object
        /// under this key.
        /// </summary>
        [DataMember(Name = "InvoiceXMLItems", EmitDefaultValue = false)]
        public InvoiceXMLItems InvoiceXMLItems { get; set; }

        [DataMember(Name = "RapidPayCountryCode", EmitDefaultValue = false)]
        public int? RapidPayCountryCode { get; set; }

        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }

        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public string ExternalJSON { get; set; }

        [DataMember(Name = "LAMatterJSON", EmitDefaultValue = false)]
        public string LAMatterJSON { get; set; }

        [DataMember(Name = "LASubmissionCreated", EmitDefaultValue = false)]
        public int? LASubmissionCreated { get; set; }

        /// <summary>
        /// InvoiceJsonItems uses a different type from InvoiceXMLItems and is mapped independently;
        /// nothing in this class keeps the two in step.
        /// </summary>
        [DataMember(Name = "InvoiceJsonItems", EmitDefaultValue = false)]
        public OfficeInvoiceJSONItems InvoiceJsonItems { get; set; }

        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public Guid? FunctionGroupId { get; set; }

        [DataMember(Name = "ReversalId", EmitDefaultValue = false)]
        public Guid? ReversalId { get; set; }

        /// <summary>
        /// IsRapidPayDisabled is bool?, so an explicit false is sent while an unset value is
        /// dropped.
        /// </summary>
        [DataMember(Name = "IsRapidPayDisabled", EmitDefaultValue = false)]
        public bool? IsRapidPayDisabled { get; set; }
    }
}
