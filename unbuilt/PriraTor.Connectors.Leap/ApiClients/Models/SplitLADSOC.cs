/*
 * Holds one split entry: its GUID, a rate and an amount, all nullable and keyed in camelCase.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System;
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SplitLADSOC
    {
        [DataMember(Name = "splitGuid", EmitDefaultValue = false)]	
        public System.Guid? SplitGuid { get; set; }		
        /// <summary>
        /// The rate and the amount are stored side by side, and neither is computed from the other
        /// here.
        /// </summary>
        [DataMember(Name = "splitRate", EmitDefaultValue = false)]	
        public double? SplitRate { get; set; }		
        [DataMember(Name = "splitAmount", EmitDefaultValue = false)]	
        public double? SplitAmount { get; set; }		
    }
}
