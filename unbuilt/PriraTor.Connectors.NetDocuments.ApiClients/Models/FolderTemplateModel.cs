using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Folder template description
    /// </summary>
    [DataContract]
    public class FolderTemplateModel
    {
        /// <summary>
        /// Folder template identifier
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int? Id { get; set; }

        /// <summary>
        /// Folder template name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
