using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Records who did something, when, and a description. UtcTimeStamp is a nullable DateTime and
    /// is omitted from the JSON when null. The code itself does not force the Kind to UTC.
    /// </summary>
    [DataContract]
    public class TimeStamp
    { 
        /// <summary>
        /// Gets or Sets By
        /// </summary>
        [DataMember(Name="By", EmitDefaultValue=false)]
        public string By { get; set; }

        /// <summary>
        /// Gets or Sets UtcTimeStamp
        /// </summary>
        [DataMember(Name="UtcTimeStamp", EmitDefaultValue=false)]
        public DateTime? UtcTimeStamp { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
    }
}
