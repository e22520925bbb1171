/*
 * Describes one item of a trust receipt, tied to a matter through MatterGUID, with properties that
 * are omitted from serialization when null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CreateTrustReceiptItem
    {
        [DataMember(Name = "TrustReceiptItemGUID", EmitDefaultValue = false)]
        public Guid? TrustReceiptItemGUID { get; set; }

        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }

        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }

        [DataMember(Name = "Reason", EmitDefaultValue = false)]
        public string Reason { get; set; }

        [DataMember(Name = "InterestCalculation", EmitDefaultValue = false)]
        public bool? InterestCalculation { get; set; }

        /// <summary>
        /// As a separate nullable date, it can be sent or left out independently of the
        /// InterestCalculation flag; nothing here links the two.
        /// </summary>
        [DataMember(Name = "InterestCalculationDate", EmitDefaultValue = false)]
        public DateTime? InterestCalculationDate { get; set; }
    }
}
