using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Represents value selected in prediction result
    /// Discriminator: null
    /// </summary>
    [DataContract]
    public class PredictionSelection
    {
        /// <summary>
        /// NetDocuments unqiue ID of environment containing document
        /// </summary>
        /// <value>NetDocuments unqiue ID of environment containing document</value>
        [DataMember(Name = "EnvId", EmitDefaultValue = false)]
        public string EnvId { get; set; }

        /// <summary>
        /// Optional - array of values set by client on this document and value customer selects
        /// </summary>
        /// <value>Optional - array of values set by client on this document and value customer selects</value>
        [DataMember(Name = "CustomAttributes", EmitDefaultValue = false)]
        public List<CustomAttribute> CustomAttributes { get; set; }
    }
}
