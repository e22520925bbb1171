/*
 * Holds a username and password pair under their wire keys; either one is left out of the
 * serialized form when it is null.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SecurityOverrideLADST
    {
        [DataMember(Name = "Username", EmitDefaultValue = false)]	
        public string Username { get; set; }		
        [DataMember(Name = "Password", EmitDefaultValue = false)]	
        public string Password { get; set; }		
    }
}
