using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Holds a source name and ID. Either member, when null, is dropped from the serialised output,
    /// so a caller reading this back must treat a missing value as null.
    /// </summary>
    [DataContract]
    public class SourceInformation
    { 
        /// <summary>
        /// source name
        /// </summary>
        /// <value>source name</value>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// source ID
        /// </summary>
        /// <value>source ID</value>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }
    }
}
