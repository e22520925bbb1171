/*
 * Records one credit application with its amount, memo and two identifiers; nullable members stay
 * out of the serialized output when unset.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CreditApplication
    {
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }

        [DataMember(Name = "CreditApplyGUID", EmitDefaultValue = false)]
        public Guid? CreditApplyGUID { get; set; }

        [DataMember(Name = "CreditApplyItemGUID", EmitDefaultValue = false)]
        public Guid? CreditApplyItemGUID { get; set; }

        /// <summary>
        /// Because the type is bool?, false is still written, so a sender can state not reversed
        /// explicitly rather than omitting the key.
        /// </summary>
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public bool? ReversedOrReversal { get; set; }
    }
}
