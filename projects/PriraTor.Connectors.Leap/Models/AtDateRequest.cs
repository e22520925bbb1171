using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace  PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// AtDateRequest Model
    /// </summary>
    [DataContract]
    public class AtDateRequest {
        /// <summary>
        /// Gets or Sets AtDate
        /// </summary>
        [DataMember(Name="AtDate", EmitDefaultValue=false)]
        public DateTime? AtDate { get; set; }

    }
}
