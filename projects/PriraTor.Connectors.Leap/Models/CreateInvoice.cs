using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// Only members marked DataMember are written, under the exact Name given, so renaming a C#
    /// property leaves the JSON key unchanged and changing a Name changes the wire contract.
    /// EmitDefaultValue=false drops a member only when it equals its type's default. For these
    /// nullable members that default is null, so an unset property is omitted, while an explicit 0,
    /// false or empty Guid is still sent. AppId goes out as its EnumMember string through
    /// StringEnumConverter, for example Mobile as "Mobile" rather than 3, so the numbers in the
    /// enum never reach the payload and changing them alters nothing on the wire. A null list is
    /// omitted but an empty list is sent as []. Amounts such as FixedAmount are double, so they
    /// carry binary rounding, and 0.1 plus 0.2 does not equal exactly 0.3. Flag-like fields such as
    /// Deleted, Fixed and IncTax are int? rather than bool?, so they serialise as numbers.
    /// InvoiceJsonItems is typed OfficeInvoiceJSONItems, while its key stays "InvoiceJsonItems".
    /// </summary>
    [DataContract]
    public class CreateInvoice {
        /// <summary>
        /// Cloud = 1, Leo = 2, &#39;Mobile&#39; = 3, TimeSheet = 4, Import = 5, TP = 6
        /// </summary>
        /// <value>Cloud = 1, Leo = 2, &#39;Mobile&#39; = 3, TimeSheet = 4, Import = 5, TP = 6</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AppIdEnum
        {

            /// <summary>
            /// Enum Cloud for value: Cloud
            /// </summary>
            [EnumMember(Value = "Cloud")]
            Cloud = 1,

            /// <summary>
            /// Enum Leo for value: Leo
            /// </summary>
            [EnumMember(Value = "Leo")]
            Leo = 2,

            /// <summary>
            /// Enum Mobile for value: Mobile
            /// </summary>
            [EnumMember(Value = "Mobile")]
            Mobile = 3,

            /// <summary>
            /// Enum TimeSheet for value: TimeSheet
            /// </summary>
            [EnumMember(Value = "TimeSheet")]
            TimeSheet = 4,

            /// <summary>
            /// Enum Import for value: Import
            /// </summary>
            [EnumMember(Value = "Import")]
            Import = 5,

            /// <summary>
            /// Enum TP for value: TP
            /// </summary>
            [EnumMember(Value = "TP")]
            TP = 6

        }


        /// <summary>
        /// Gets or Sets AppId
        /// </summary>
        [DataMember(Name="AppId", EmitDefaultValue=false)]
        public AppIdEnum? AppId { get; set; }
        /// <summary>
        /// Gets or Sets FileNumber
        /// </summary>
        [DataMember(Name="FileNumber", EmitDefaultValue=false)]
        public string FileNumber { get; set; }
        /// <summary>
        /// Gets or Sets MatterGUID
        /// </summary>
        [DataMember(Name="MatterGUID", EmitDefaultValue=false)]
        public Guid? MatterGUID { get; set; }
        /// <summary>
        /// Gets or Sets DebtorCardGUID
        /// </summary>
        [DataMember(Name="DebtorCardGUID", EmitDefaultValue=false)]
        public Guid? DebtorCardGUID { get; set; }
        /// <summary>
        /// Gets or Sets BillToAddressee
        /// </summary>
        [DataMember(Name="BillToAddressee", EmitDefaultValue=false)]
        public string BillToAddressee { get; set; }
        /// <summary>
        /// Gets or Sets Memo
        /// </summary>
        [DataMember(Name="Memo", EmitDefaultValue=false)]
        public string Memo { get; set; }
        /// <summary>
        /// Gets or Sets RowVers
        /// </summary>
        [DataMember(Name="RowVers", EmitDefaultValue=false)]
        public long? RowVers { get; set; }
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public int? Status { get; set; }
        /// <summary>
        /// Gets or Sets StatusOld
        /// </summary>
        [DataMember(Name="StatusOld", EmitDefaultValue=false)]
        public int? StatusOld { get; set; }
        /// <summary>
        /// Gets or Sets DeletedOld
        /// </summary>
        [DataMember(Name="DeletedOld", EmitDefaultValue=false)]
        public int? DeletedOld { get; set; }
        /// <summary>
        /// Gets or Sets IncTax
        /// </summary>
        [DataMember(Name="IncTax", EmitDefaultValue=false)]
        public int? IncTax { get; set; }
        /// <summary>
        /// Gets or Sets TransactionNumber
        /// </summary>
        [DataMember(Name="TransactionNumber", EmitDefaultValue=false)]
        public string TransactionNumber { get; set; }
        /// <summary>
        /// Gets or Sets InvoiceGUID
        /// </summary>
        [DataMember(Name="InvoiceGUID", EmitDefaultValue=false)]
        public Guid? InvoiceGUID { get; set; }
        /// <summary>
        /// Gets or Sets ReversedInvoiceGUID
        /// </summary>
        [DataMember(Name="ReversedInvoiceGUID", EmitDefaultValue=false)]
        public Guid? ReversedInvoiceGUID { get; set; }
        /// <summary>
        /// Gets or Sets AutoNumber
        /// </summary>
        [DataMember(Name="AutoNumber", EmitDefaultValue=false)]
        public int? AutoNumber { get; set; }
        /// <summary>
        /// Gets or Sets TransactionDate
        /// </summary>
        [DataMember(Name="TransactionDate", EmitDefaultValue=false)]
        public DateTime? TransactionDate { get; set; }
        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name="Deleted", EmitDefaultValue=false)]
        public int? Deleted { get; set; }
        /// <summary>
        /// Gets or Sets DeletedDate
        /// </summary>
        [DataMember(Name="DeletedDate", EmitDefaultValue=false)]
        public DateTime? DeletedDate { get; set; }
        /// <summary>
        /// Gets or Sets ReversedOrReversal
        /// </summary>
        [DataMember(Name="ReversedOrReversal", EmitDefaultValue=false)]
        public int? ReversedOrReversal { get; set; }
        /// <summary>
        /// Gets or Sets InvoiceLayoutGUID
        /// </summary>
        [DataMember(Name="InvoiceLayoutGUID", EmitDefaultValue=false)]
        public Guid? InvoiceLayoutGUID { get; set; }
        /// <summary>
        /// Gets or Sets DateDue
        /// </summary>
        [DataMember(Name="DateDue", EmitDefaultValue=false)]
        public DateTime? DateDue { get; set; }
        /// <summary>
        /// Gets or Sets Fixed
        /// </summary>
        [DataMember(Name="Fixed", EmitDefaultValue=false)]
        public int? Fixed { get; set; }
        /// <summary>
        /// Gets or Sets FixedAmount
        /// </summary>
        [DataMember(Name="FixedAmount", EmitDefaultValue=false)]
        public double? FixedAmount { get; set; }
        /// <summary>
        /// Gets or Sets BatchNo
        /// </summary>
        [DataMember(Name="BatchNo", EmitDefaultValue=false)]
        public int? BatchNo { get; set; }
        /// <summary>
        /// Gets or Sets ParentInvGUID
        /// </summary>
        [DataMember(Name="ParentInvGUID", EmitDefaultValue=false)]
        public Guid? ParentInvGUID { get; set; }
        /// <summary>
        /// Gets or Sets LABillingJson
        /// </summary>
        [DataMember(Name="LABillingJson", EmitDefaultValue=false)]
        public string LABillingJson { get; set; }
        /// <summary>
        /// Gets or Sets LABillingStage
        /// </summary>
        [DataMember(Name="LABillingStage", EmitDefaultValue=false)]
        public int? LABillingStage { get; set; }
        /// <summary>
        /// Gets or Sets MatterBillingMode
        /// </summary>
        [DataMember(Name="MatterBillingMode", EmitDefaultValue=false)]
        public int? MatterBillingMode { get; set; }
        /// <summary>
        /// Gets or Sets LAExceptional
        /// </summary>
        [DataMember(Name="LAExceptional", EmitDefaultValue=false)]
        public int? LAExceptional { get; set; }
        /// <summary>
        /// Gets or Sets LACRMPSFFExceeded
        /// </summary>
        [DataMember(Name="LACRMPSFFExceeded", EmitDefaultValue=false)]
        public int? LACRMPSFFExceeded { get; set; }
        /// <summary>
        /// Gets or Sets InvSemaphoreGUID
        /// </summary>
        [DataMember(Name="InvSemaphoreGUID", EmitDefaultValue=false)]
        public Guid? InvSemaphoreGUID { get; set; }
        /// <summary>
        /// Gets or Sets InvoiceXMLItems
        /// </summary>
        [DataMember(Name="InvoiceXMLItems", EmitDefaultValue=false)]
        public InvoiceXMLItems InvoiceXMLItems { get; set; }
        /// <summary>
        /// Gets or Sets InvoiceJsonItems
        /// </summary>
        [DataMember(Name="InvoiceJsonItems", EmitDefaultValue=false)]
        public OfficeInvoiceJSONItems InvoiceJsonItems { get; set; }
        /// <summary>
        /// Gets or Sets OfficePaymentItems
        /// </summary>
        [DataMember(Name="OfficePaymentItems", EmitDefaultValue=false)]
        public List<OfficePaymentItem> OfficePaymentItems { get; set; }
        /// <summary>
        /// Gets or Sets OfficeDisbJournItems
        /// </summary>
        [DataMember(Name="OfficeDisbJournItems", EmitDefaultValue=false)]
        public List<OfficeDisbJournItem> OfficeDisbJournItems { get; set; }
        /// <summary>
        /// Gets or Sets AnticipatedDisbursements
        /// </summary>
        [DataMember(Name="AnticipatedDisbursements", EmitDefaultValue=false)]
        public List<AnticipatedDisbursement> AnticipatedDisbursements { get; set; }
        /// <summary>
        /// Gets or Sets Fees
        /// </summary>
        [DataMember(Name="Fees", EmitDefaultValue=false)]
        public List<Fee> Fees { get; set; }
        /// <summary>
        /// Gets or Sets CostRecoveries
        /// </summary>
        [DataMember(Name="CostRecoveries", EmitDefaultValue=false)]
        public List<CostRecovery> CostRecoveries { get; set; }
        /// <summary>
        /// Gets or Sets WarningAcknowledgments
        /// </summary>
        [DataMember(Name="WarningAcknowledgments", EmitDefaultValue=false)]
        public List<int?> WarningAcknowledgments { get; set; }
        /// <summary>
        /// Gets or Sets ExternalURL
        /// </summary>
        [DataMember(Name="ExternalURL", EmitDefaultValue=false)]
        public string ExternalURL { get; set; }
        /// <summary>
        /// Gets or Sets ExternalJSON
        /// </summary>
        [DataMember(Name="ExternalJSON", EmitDefaultValue=false)]
        public string ExternalJSON { get; set; }
        /// <summary>
        /// Gets or Sets FunctionGroupId
        /// </summary>
        [DataMember(Name="FunctionGroupId", EmitDefaultValue=false)]
        public Guid? FunctionGroupId { get; set; }
    }
}
