using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// Receipt line applying money to an invoice. InvoiceRowVersion is sent alongside InvoiceGUID
    /// and is omitted when null. A 0 in InvoiceApply is still sent.
    /// </summary>
    [DataContract]
    public class CreateOfficeReceiptItem {
        /// <summary>
        /// Gets or Sets OfficeReceiptItemGUID
        /// </summary>
        [DataMember(Name="OfficeReceiptItemGUID", EmitDefaultValue=false)]
        public Guid? OfficeReceiptItemGUID { get; set; }
        /// <summary>
        /// Gets or Sets InvoiceApply
        /// </summary>
        [DataMember(Name="InvoiceApply", EmitDefaultValue=false)]
        public double? InvoiceApply { get; set; }
        /// <summary>
        /// Gets or Sets InvoiceGUID
        /// </summary>
        [DataMember(Name="InvoiceGUID", EmitDefaultValue=false)]
        public Guid? InvoiceGUID { get; set; }
        /// <summary>
        /// Gets or Sets InvoiceRowVersion
        /// </summary>
        [DataMember(Name="InvoiceRowVersion", EmitDefaultValue=false)]
        public long? InvoiceRowVersion { get; set; }
        /// <summary>
        /// Gets or Sets MatterGUID
        /// </summary>
        [DataMember(Name="MatterGUID", EmitDefaultValue=false)]
        public Guid? MatterGUID { get; set; }
        /// <summary>
        /// Gets or Sets CreditMemo
        /// </summary>
        [DataMember(Name="CreditMemo", EmitDefaultValue=false)]
        public string CreditMemo { get; set; }
        /// <summary>
        /// Gets or Sets AnticipatedDepositId
        /// </summary>
        [DataMember(Name="AnticipatedDepositId", EmitDefaultValue=false)]
        public Guid? AnticipatedDepositId { get; set; }
    }
}
