using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Root template list
    /// </summary>
    [DataContract]
    public class FolderTreeTemplatesResponse
    {

        /// <summary>
        /// Folder tree templates list
        /// </summary>
        [DataMember(Name = "Templates", EmitDefaultValue = false)]
        public List<FolderTreeTemplateModel> Templates { get; set; }
    }
}
