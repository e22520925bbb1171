using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace  PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Id being returned for async operation
    /// </summary>
    [DataContract]
    public class AsyncResponse {
        /// <summary>
        /// The id of the background job
        /// </summary>
        /// <value>The id of the background job</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public Guid? Id { get; set; }

    }
}
