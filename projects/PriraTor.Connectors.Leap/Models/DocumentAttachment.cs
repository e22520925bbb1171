using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// File name and extension for one attachment declared when a document is created. The order of
    /// these items should follow the upload urls returned in DocumentCreateResponse.Attachments.
    /// </summary>
    [DataContract]
    public class DocumentAttachment
    { 
        /// <summary>
        /// Name of the file being uploaded
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// file extension of the file being uploaded
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public string Ext { get; set; }
    }
}
