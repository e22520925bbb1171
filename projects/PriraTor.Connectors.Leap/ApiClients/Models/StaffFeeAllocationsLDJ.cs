/*
 * Wraps a list of fee allocation entries under the lowercase key allocations, and drops the list
 * from the output when it is null.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    [DataContract]
    public class StaffFeeAllocationsLDJ
    {
        [DataMember(Name = "allocations", EmitDefaultValue = false)]	
        public List<AllocationLDJ> Allocations { get; set; }		
    }
}
