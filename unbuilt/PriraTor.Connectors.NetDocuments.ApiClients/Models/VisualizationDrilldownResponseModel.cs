/*
 * Carries a drilldown's column names as a list under the JSON key "columns".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// A null Columns list is left out of the serialized output.
    /// </summary>
    [DataContract]
    public class VisualizationDrilldownResponseModel
    {
        /// <summary>
        /// Gets or Sets Columns
        /// </summary>
        [DataMember(Name="columns", EmitDefaultValue=false)]
        public List<string> Columns { get; set; }
    }
}
