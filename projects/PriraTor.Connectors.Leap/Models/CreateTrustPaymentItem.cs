/*
 * Gives one line of a trust payment, which CreateTrustPayment collects in TrustPaymentItems. Each
 * line names its own matter by MatterGUID and carries its own Amount, and null members are not
 * serialized.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CreateTrustPaymentItem
    {
        [DataMember(Name = "TrustPaymentItemGUID", EmitDefaultValue = false)]
        public Guid? TrustPaymentItemGUID { get; set; }

        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        /// <summary>
        /// Amount is double?, so 0 is emitted and only null is dropped.
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }

        [DataMember(Name = "ProtectedTrustFundGUID", EmitDefaultValue = false)]
        public Guid? ProtectedTrustFundGUID { get; set; }
        
        [DataMember(Name = "PRGUID", EmitDefaultValue = false)]
        public Guid? PRGUID { get; set; }
    }
}
