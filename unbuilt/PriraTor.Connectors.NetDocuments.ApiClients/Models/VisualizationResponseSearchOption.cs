using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Column and Name are plain strings. Column is not checked against the names in the
    /// visualisation's Columns.
    /// </summary>
    [DataContract]
    public class VisualizationResponseSearchOption
    {
        /// <summary>
        /// Gets or Sets Column
        /// </summary>
        [DataMember(Name="column", EmitDefaultValue=false)]
        public string Column { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
    }
}
