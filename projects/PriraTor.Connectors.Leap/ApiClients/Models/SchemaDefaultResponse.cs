/*
 * Carries a message and an optional status code from a response body, under lowercase wire keys;
 * either one is left out on write when null.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SchemaDefaultResponse
    {
        [DataMember(Name = "message", EmitDefaultValue = false)]	
        public string Message { get; set; }		
        [DataMember(Name = "statusCode", EmitDefaultValue = false)]	
        public int? StatusCode { get; set; }		
    }
}
