using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Document linked to a diary task. Id is filled when the document already exists, and
    /// PrecedentId names a template to build it from.
    /// </summary>
    [DataContract]
    public class DiaryDocumentInfo
    { 
        /// <summary>
        /// ID of the document if it was created
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// precedent ID of the template to create the document from
        /// </summary>
        [DataMember(Name="precedentId", EmitDefaultValue=false)]
        public string PrecedentId { get; set; }
        /// <summary>
        /// document name
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// file extension of the document
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public string Ext { get; set; }
    }
}
