using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// Simplified invoice. UnbilledAtDate and DueDate are strings, so they pass through exactly as
    /// the caller formats them, unlike the DateTime? members elsewhere. The Ex flags are bool?, so
    /// false is sent explicitly and only null is omitted.
    /// </summary>
    [DataContract]
    public class CreateSimplifiedInvoice {
        /// <summary>
        /// Gets or Sets MatterGUID
        /// </summary>
        [DataMember(Name="MatterGUID", EmitDefaultValue=false)]
        public Guid? MatterGUID { get; set; }
        /// <summary>
        /// Gets or Sets InvoiceLayoutId
        /// </summary>
        [DataMember(Name="InvoiceLayoutId", EmitDefaultValue=false)]
        public Guid? InvoiceLayoutId { get; set; }
        /// <summary>
        /// Gets or Sets DebtorAdd
        /// </summary>
        [DataMember(Name="DebtorAdd", EmitDefaultValue=false)]
        public string DebtorAdd { get; set; }
        /// <summary>
        /// Gets or Sets Memo
        /// </summary>
        [DataMember(Name="Memo", EmitDefaultValue=false)]
        public string Memo { get; set; }
        /// <summary>
        /// Gets or Sets UnbilledAtDate
        /// </summary>
        [DataMember(Name="UnbilledAtDate", EmitDefaultValue=false)]
        public string UnbilledAtDate { get; set; }
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public int? Status { get; set; }
        /// <summary>
        /// Gets or Sets MarkInvoiceFinal
        /// </summary>
        [DataMember(Name="MarkInvoiceFinal", EmitDefaultValue=false)]
        public int? MarkInvoiceFinal { get; set; }
        /// <summary>
        /// Gets or Sets DueDate
        /// </summary>
        [DataMember(Name="DueDate", EmitDefaultValue=false)]
        public string DueDate { get; set; }
        /// <summary>
        /// Gets or Sets ExTimeAndFees
        /// </summary>
        [DataMember(Name="ExTimeAndFees", EmitDefaultValue=false)]
        public bool? ExTimeAndFees { get; set; }
        /// <summary>
        /// Gets or Sets ExCostRecoveries
        /// </summary>
        [DataMember(Name="ExCostRecoveries", EmitDefaultValue=false)]
        public bool? ExCostRecoveries { get; set; }
        /// <summary>
        /// Gets or Sets ExDisbursementJournals
        /// </summary>
        [DataMember(Name="ExDisbursementJournals", EmitDefaultValue=false)]
        public bool? ExDisbursementJournals { get; set; }
        /// <summary>
        /// Gets or Sets ExOfficePayments
        /// </summary>
        [DataMember(Name="ExOfficePayments", EmitDefaultValue=false)]
        public bool? ExOfficePayments { get; set; }
        /// <summary>
        /// Gets or Sets ExAnticipatedPayments
        /// </summary>
        [DataMember(Name="ExAnticipatedPayments", EmitDefaultValue=false)]
        public bool? ExAnticipatedPayments { get; set; }
    }
}
