/*
 * Holds one receipt line: its date, memo, amount, receipt and item ids, and a reversal flag. Each
 * member is nullable and omitted from output when null.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class Receipt
    {
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }
        /// <summary>
        /// A double with no rounding in this type.
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }
        [DataMember(Name = "ReceiptGUID", EmitDefaultValue = false)]
        public Guid? ReceiptGUID { get; set; }
        [DataMember(Name = "ReceiptItemGUID", EmitDefaultValue = false)]
        public Guid? ReceiptItemGUID { get; set; }
        /// <summary>
        /// A single flag set for both a reversed receipt and its reversal, so the two cases cannot
        /// be told apart from this value alone.
        /// </summary>
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public bool? ReversedOrReversal { get; set; }
    }
}
