/*
 * Maps an error object with lower camel-case keys. Code is text rather than a number, while
 * StatusCode is a decimal?, so a non-integer value there reads without error.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class V3Error
    {
        [DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }
        
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
        
        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }
        
        [DataMember(Name = "statusCode", EmitDefaultValue = false)]
        public decimal? StatusCode { get; set; }
    }
}
