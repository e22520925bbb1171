/*
 * Holds one matter card entry, mapping JSON keys that begin with a double underscore, such as __id
 * and __matterId, onto plain property names. Each DataMember Name must match its key exactly, so
 * the underscores stay in the attribute. Null members are omitted on writing.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class defines all the matter card json attributes from the Leap Database.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterCardJson
    {
        /// <summary>
        /// Id, FirmId and MatterId are kept as strings, not Guid, so no format check is applied
        /// when they are read.
        /// </summary>
        [DataMember(Name = "__id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "__firmId", EmitDefaultValue = false)]
        public string FirmId { get; set; }

        [DataMember(Name = "__matterId", EmitDefaultValue = false)]
        public string MatterId { get; set; }

        [DataMember(Name = "__inherited", EmitDefaultValue = false)]
        public string Inherited { get; set; }

        [DataMember(Name = "__className", EmitDefaultValue = false)]
        public string ClassName { get; set; }

        [DataMember(Name = "__fileOrder", EmitDefaultValue = false)]
        public int? FileOrder { get; set; }

        [DataMember(Name = "reference", EmitDefaultValue = false)]
        public string Reference { get; set; }

        [DataMember(Name = "__tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }

        /// <summary>
        /// Classes, CardPersonList and RelatedTables are lists of strings that come back null, not
        /// empty, when their keys are absent.
        /// </summary>
        [DataMember(Name = "__classes", EmitDefaultValue = false)]
        public List<string> Classes { get; set; }

        [DataMember(Name = "__displayOrder", EmitDefaultValue = false)]
        public int? DisplayOrder { get; set; }

        /// <summary>
        /// The key default is a C# keyword, so the property is named Default and tied to the key
        /// through the Name setting.
        /// </summary>
        [DataMember(Name = "default", EmitDefaultValue = false)]
        public bool? Default { get; set; }

        [DataMember(Name = "cardPersonList", EmitDefaultValue = false)]
        public List<string> CardPersonList { get; set; }

        [DataMember(Name = "__description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "__matterCardId", EmitDefaultValue = false)]
        public string MatterCardId { get; set; }

        [DataMember(Name = "__relatedTables", EmitDefaultValue = false)]
        public List<string> RelatedTables { get; set; }
    }
}
