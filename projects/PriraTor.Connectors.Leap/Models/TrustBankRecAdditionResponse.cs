/*
 * Carries the fields of one reply as nullable properties mapped to the JSON keys named in each
 * attribute. With EmitDefaultValue false only null members are dropped, so Code = 0 with a null
 * Message serializes as just {"Code":0}.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustBankRecAdditionResponse
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public int? Code { get; set; }
        
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        
        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }
        
        [DataMember(Name = "AdditionGUID", EmitDefaultValue = false)]
        public Guid? AdditionGUID { get; set; }
    }
}
