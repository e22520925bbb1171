using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// This class holds one label for each chart axis. The keys x, y and y2 match the wire values
    /// of VisualizationResponseMapping.DomainEnum. Any axis that has no label stays null.
    /// </summary>
    [DataContract]
    public class VisualizationResponseModelLabels
    {
        /// <summary>
        /// Gets or Sets X
        /// </summary>
        [DataMember(Name="x", EmitDefaultValue=false)]
        public string X { get; set; }

        /// <summary>
        /// Gets or Sets Y
        /// </summary>
        [DataMember(Name="y", EmitDefaultValue=false)]
        public string Y { get; set; }

        /// <summary>
        /// Gets or Sets Y2
        /// </summary>
        [DataMember(Name="y2", EmitDefaultValue=false)]
        public string Y2 { get; set; }
    }
}
