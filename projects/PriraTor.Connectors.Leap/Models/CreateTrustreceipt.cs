/*
 * Holds a receipt entry that CreateTrustBankDeposit sends in its Receipts list, with a RowVersion
 * and its own transaction and entry dates; null members are not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CreateTrustreceipt
    {
        [DataMember(Name = "TrustreceiptGuid", EmitDefaultValue = false)]
        public Guid? TrustreceiptGuid { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "EntryDate", EmitDefaultValue = false)]
        public DateTime? EntryDate { get; set; }
    }
}
