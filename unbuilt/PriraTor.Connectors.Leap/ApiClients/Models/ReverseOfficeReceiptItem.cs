/*
 * Represents one line of a receipt reversal: it points at an invoice and a matter by GUID and
 * holds the amount applied to that invoice.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System;
    using System.Runtime.Serialization;
    
    [DataContract]
    public class ReverseOfficeReceiptItem
    {
        [DataMember(Name = "OfficeReceiptItemGUID", EmitDefaultValue = false)]	
        public System.Guid? OfficeReceiptItemGUID { get; set; }		
        /// <summary>
        /// An InvoiceApply of 0.0 is still sent, because only a null value is dropped.
        /// </summary>
        [DataMember(Name = "InvoiceApply", EmitDefaultValue = false)]	
        public double? InvoiceApply { get; set; }		
        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]	
        public System.Guid? InvoiceGUID { get; set; }		
        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]	
        public System.Guid? MatterGUID { get; set; }		
        [DataMember(Name = "CreditMemo", EmitDefaultValue = false)]	
        public string CreditMemo { get; set; }		
        [DataMember(Name = "ReverseeGUID", EmitDefaultValue = false)]	
        public System.Guid? ReverseeGUID { get; set; }		
        /// <summary>
        /// Each item carries two concurrency values, RowVersion for the item and InvoiceRowVersion
        /// for the linked invoice, and each is omitted when null.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]	
        public long? RowVersion { get; set; }		
        [DataMember(Name = "InvoiceRowVersion", EmitDefaultValue = false)]	
        public long? InvoiceRowVersion { get; set; }		
    }
}
