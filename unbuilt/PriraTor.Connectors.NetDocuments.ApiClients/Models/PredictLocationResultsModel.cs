using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Prediction result when location is predicted
    /// Discriminator: null
    /// </summary>
    [DataContract]
    public class PredictLocationResultsModel
    {
        /// <summary>
        /// Where query is based on location prediction cabinet or document, return recommendations set as title
        /// </summary>
        /// <value>Where query is based on location prediction cabinet or document, return recommendations set as title</value>
        [DataMember(Name = "Recommendations", EmitDefaultValue = false)]
        public List<DocumentModel> Recommendations { get; set; }

        /// <summary>
        /// Where query is based on location prediction cabinet or document, return existing documents matching facets defining document also and set as title
        /// </summary>
        /// <value>Where query is based on location prediction cabinet or document, return existing documents matching facets defining document also and set as title</value>
        [DataMember(Name = "Existing", EmitDefaultValue = false)]
        public List<DocumentModel> Existing { get; set; }

        /// <summary>
        /// Set of predicted environments, cabinets and workspaces based on location
        /// </summary>
        /// <value>Set of predicted environments, cabinets and workspaces based on location</value>
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public List<DocumentModel> Location { get; set; }

        /// <summary>
        /// Search Id for use with telemetry data - see telemetry API
        /// </summary>
        /// <value>Search Id for use with telemetry data - see telemetry API</value>
        [DataMember(Name = "SearchId", EmitDefaultValue = false)]
        public string SearchId { get; set; }
    }
}
