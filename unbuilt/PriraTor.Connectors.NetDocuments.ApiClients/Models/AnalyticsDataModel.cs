/*
 * Carries analytics output under the JSON keys "results" and "visualization": a list of row maps
 * plus one VisualizationResponseModel.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Each Results row is its own string-to-string dictionary, so rows need not share the same
    /// keys, and every value is kept as text.
    /// </summary>
    [DataContract]
    public class AnalyticsDataModel {
        
        /// <summary>
        /// Gets or Sets Results
        /// </summary>
        [DataMember(Name="results", EmitDefaultValue=false)]
        public List<Dictionary<string,string> > Results { get; set; }
        
        /// <summary>
        /// Gets or Sets Visualization
        /// </summary>
        [DataMember(Name="visualization", EmitDefaultValue=false)]
        public VisualizationResponseModel Visualization { get; set; }
    }
}
