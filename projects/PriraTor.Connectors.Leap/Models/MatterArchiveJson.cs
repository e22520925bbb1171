/*
 * Holds a matter's archive details under camelCase keys, with null members omitted.
 */
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the matter archive attributes from Leap.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterArchiveJson
    {
        [DataMember(Name = "archiveNumber", EmitDefaultValue = false)]
        public string ArchiveNumber { get; set; }

        /// <summary>
        /// IsArchived is bool?, so an explicit false is written while an unset value is dropped,
        /// and a record can carry archive fields with IsArchived null.
        /// </summary>
        [DataMember(Name = "isArchived", EmitDefaultValue = false)]
        public bool? IsArchived { get; set; }

        /// <summary>
        /// archiveDate and dateOfDestruction are strings, not DateTime values, so they pass through
        /// unparsed and no date format is checked here.
        /// </summary>
        [DataMember(Name = "archiveDate", EmitDefaultValue = false)]
        public string ArchiveDate { get; set; }

        [DataMember(Name = "boxNumber", EmitDefaultValue = false)]
        public string BoxNumber { get; set; }

        [DataMember(Name = "archivedBy", EmitDefaultValue = false)]
        public string ArchivedBy { get; set; }

        [DataMember(Name = "dateOfDestruction", EmitDefaultValue = false)]
        public string DateOfDestruction { get; set; }

        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
    }
}
