using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Description of folder tree folder node
    /// </summary>
    [DataContract]
    public class FolderTreeTemplateNodeModel
    {
        /// <summary>
        /// Folder ACL
        /// </summary>
        [DataMember(Name = "ACL", EmitDefaultValue = false)]
        public Dictionary<string, string> ACL { get; set; }

        /// <summary>
        /// Folder name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Subfolders
        /// </summary>
        [DataMember(Name = "SubFolders", EmitDefaultValue = false)]
        public List<FolderTreeTemplateNodeModel> SubFolders { get; set; }

        /// <summary>
        /// Custom attributes set on template
        /// </summary>
        [DataMember(Name = "CustomAttributes", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomAttributes { get; set; }

        /// <summary>
        /// Total number of subfolders
        /// </summary>
        [DataMember(Name = "FoldersNumber", EmitDefaultValue = false)]
        public int? FoldersNumber { get; set; }
    }
}
