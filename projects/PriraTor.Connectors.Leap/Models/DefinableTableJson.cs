/*
 * Maps a definable table record whose metadata keys start with a double underscore (__id,
 * __tableId, __matterId), while recordId, contentAppId and matterDescriptions have none. The
 * DataMember Name strings must match these keys exactly, underscores included, or the values will
 * not map. Every identifier here, FirmId and MatterId included, is a string, and null members are
 * omitted.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class DefinableTableJson
    {
        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public string RecordId { get; set; }

        /// <summary>
        /// Id reads __id, which is separate from RecordId, read from recordId.
        /// </summary>
        [DataMember(Name = "__id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "__tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }

        [DataMember(Name = "__firmId", EmitDefaultValue = false)]
        public string FirmId { get; set; }

        [DataMember(Name = "__matterId", EmitDefaultValue = false)]
        public string MatterId { get; set; }

        [DataMember(Name = "__description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "__displayOrder", EmitDefaultValue = false)]
        public int? DisplayOrder { get; set; }

        [DataMember(Name = "__name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "__fileOrder", EmitDefaultValue = false)]
        public int? FileOrder { get; set; }

        [DataMember(Name = "__className", EmitDefaultValue = false)]
        public string ClassName { get; set; }

        /// <summary>
        /// A null list is omitted, while an empty one is still written.
        /// </summary>
        [DataMember(Name = "__relatedTables", EmitDefaultValue = false)]
        public List<string> RelatedTables { get; set; }

        [DataMember(Name = "contentAppId", EmitDefaultValue = false)]
        public string ContentAppId { get; set; }

        [DataMember(Name = "matterDescriptions", EmitDefaultValue = false)]
        public MatterDescriptionJson MatterDescriptions { get; set; }
    }
}
