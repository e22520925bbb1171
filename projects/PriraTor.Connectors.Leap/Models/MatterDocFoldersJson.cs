/*
 * Describes one document folder node: its id, its name, its parent id, and the documents and child
 * folders it contains as lists of strings. Null lists are omitted on output, and a missing key
 * deserializes to null, not an empty list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterDocFoldersJson
    {
        [DataMember(Name = "parentId", EmitDefaultValue = false)]
        public string ParentId { get; set; }

        [DataMember(Name = "folderName", EmitDefaultValue = false)]
        public string FolderName { get; set; }

        [DataMember(Name = "folderId", EmitDefaultValue = false)]
        public string FolderId { get; set; }

        [DataMember(Name = "documents", EmitDefaultValue = false)]
        public List<string> Documents { get; set; }

        [DataMember(Name = "folders", EmitDefaultValue = false)]
        public List<string> Folders { get; set; }
    }
}
