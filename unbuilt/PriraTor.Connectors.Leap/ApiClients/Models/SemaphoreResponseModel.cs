/*
 * Models a reply that returns a code, an optional semaphore GUID and an error message; any member
 * that is null is left out when serialized.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System;
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SemaphoreResponseModel
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]	
        public int? Code { get; set; }		
        [DataMember(Name = "SemaphoreId", EmitDefaultValue = false)]	
        public System.Guid? SemaphoreId { get; set; }		
        [DataMember(Name = "ErrorMessage", EmitDefaultValue = false)]	
        public string ErrorMessage { get; set; }		
    }
}
