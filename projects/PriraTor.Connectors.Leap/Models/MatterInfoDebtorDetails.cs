/*
 * Pairs a debtor card's Guid with the debtor's name; both are nullable and are left out of the
 * output when null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterInfoDebtorDetails
    {
        [DataMember(Name = "DebtorCardGuid", EmitDefaultValue = false)]
        public System.Guid? DebtorCardGuid { get; set; }

        [DataMember(Name = "DebtorName", EmitDefaultValue = false)]
        public string DebtorName { get; set; }
    }
}
