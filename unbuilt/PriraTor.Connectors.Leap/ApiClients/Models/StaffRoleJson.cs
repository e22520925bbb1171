/*
 * Pairs an id with a role number; a role of 0 is still written, and only null is dropped.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class StaffRoleJson
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]	
        public string Id { get; set; }		
        [DataMember(Name = "role", EmitDefaultValue = false)]	
        public int? Role { get; set; }		
    }
}
