/*
 * Maps three string keys, type, address and __className, with nulls left out of the output.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class WebAddressJson
    {
        /// <summary>
        /// The C# name ClassName differs from its key; only the attribute's __className is used in
        /// JSON.
        /// </summary>
        [DataMember(Name = "__className", EmitDefaultValue = false)]
        public string ClassName { get; set; }
        
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }
        
        [DataMember(Name = "address", EmitDefaultValue = false)]
        public string Address { get; set; }
    }
}
