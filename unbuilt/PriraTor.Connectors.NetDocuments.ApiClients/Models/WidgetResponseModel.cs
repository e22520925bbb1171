using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Data contract for one widget. Members left at null are omitted when serialized because
    /// EmitDefaultValue is false, so an absent key and a null key read back the same way.
    /// </summary>
    [DataContract]
    public class WidgetResponseModel
    {
        /// <summary>
        /// An unique identifier.
        /// </summary>
        [DataMember(Name = "key", EmitDefaultValue = false)]
        public Guid? Key { get; set; }


        /// <summary>
        /// The name.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }


        /// <summary>
        /// Gets or sets Visualization
        /// </summary>
        [DataMember(Name = "visualization", EmitDefaultValue = false)]
        public WidgetVisualizationModel Visualization { get; set; }
    }
}
