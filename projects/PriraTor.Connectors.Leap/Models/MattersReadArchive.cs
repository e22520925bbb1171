using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The matter archive properties if archvied
    /// </summary>
    [DataContract]
    public class MattersReadArchive
    {
        /// <summary>
        /// Whether the matter is archived
        /// </summary>
        [DataMember(Name = "isArchived", EmitDefaultValue = false)]
        public bool? IsArchived { get; set; }

        /// <summary>
        /// The archive state/identifier
        /// </summary>
        [DataMember(Name = "archiveNumber", EmitDefaultValue = false)]
        public string ArchiveNumber { get; set; }

        /// <summary>
        /// Gets or Sets ArchiveDate
        /// </summary>
        [DataMember(Name = "archiveDate", EmitDefaultValue = false)]
        public DateTime? ArchiveDate { get; set; }

        /// <summary>
        /// Gets or Sets BoxNumber
        /// </summary>
        [DataMember(Name = "boxNumber", EmitDefaultValue = false)]
        public string BoxNumber { get; set; }

        /// <summary>
        /// Gets or Sets ArchivedBy
        /// </summary>
        [DataMember(Name = "archivedBy", EmitDefaultValue = false)]
        public string ArchivedBy { get; set; }

        /// <summary>
        /// Gets or Sets DateOfDestruction
        /// </summary>
        [DataMember(Name = "dateOfDestruction", EmitDefaultValue = false)]
        public DateTime? DateOfDestruction { get; set; }
    }
}
