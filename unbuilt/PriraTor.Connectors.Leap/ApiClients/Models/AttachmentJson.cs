/*
 * Names a file attachment by name, fileId and ext, all strings under camelCase keys. Any null
 * member is dropped from the serialized object.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class AttachmentJson {
        
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        [DataMember(Name="fileId", EmitDefaultValue=false)]
        public string FileId { get; set; }
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public string Ext { get; set; }
    }
}
