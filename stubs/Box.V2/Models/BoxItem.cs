// Stands in for Box.V2.Models.BoxItem of the Box .NET SDK: a file or folder as the API describes it.
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxItem
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "size", EmitDefaultValue = false)]
        public long? Size { get; set; }

        /// <summary>The folders above the item, the root first.</summary>
        [DataMember(Name = "path_collection", EmitDefaultValue = false)]
        public BoxCollection<BoxFolder> PathCollection { get; set; }

        /// <summary>The item as the class its type names (a collection of items reads each one as a BoxItem).</summary>
        internal BoxItem Typed()
        {
            var typed = Type == "file" ? new BoxFile() : Type == "folder" ? (BoxItem)new BoxFolder() : null;
            if (typed == null)
            {
                return this;
            }
            typed.Id = Id;
            typed.Type = Type;
            typed.Name = Name;
            typed.Size = Size;
            typed.PathCollection = PathCollection;
            return typed;
        }
    }
}
