/*
 * Describes one split of an amount by a split GUID, a rate and an amount; the rate and amount are
 * both double? and are omitted when null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class SplitLADSOC {
        [DataMember(Name = "splitGuid", EmitDefaultValue = false)]
        public Guid? SplitGuid { get; set; }
        [DataMember(Name = "splitRate", EmitDefaultValue = false)]
        public double? SplitRate { get; set; }
        [DataMember(Name = "splitAmount", EmitDefaultValue = false)]
        public double? SplitAmount { get; set; }
    }
}
