using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A matter search result item returned by the Leap API
    /// </summary>
    [DataContract]
    public class MatterListItem
    {
        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets FileNumber
        /// </summary>
        [DataMember(Name = "fileNumber", EmitDefaultValue = false)]
        public string FileNumber { get; set; }

        /// <summary>
        /// Gets or Sets FirstDescription
        /// </summary>
        [DataMember(Name = "firstDescription", EmitDefaultValue = false)]
        public string FirstDescription { get; set; }

        /// <summary>
        /// Gets or Sets SecondDescription
        /// </summary>
        [DataMember(Name = "secondDescription", EmitDefaultValue = false)]
        public string SecondDescription { get; set; }

        /// <summary>
        /// Gets or Sets CustomDescription
        /// </summary>
        [DataMember(Name = "customDescription", EmitDefaultValue = false)]
        public string CustomDescription { get; set; }

        /// <summary>
        /// Gets or Sets MatterTypeName
        /// </summary>
        [DataMember(Name = "matterTypeName", EmitDefaultValue = false)]
        public string MatterTypeName { get; set; }

        /// <summary>
        /// Gets or Sets MatterTypeId
        /// </summary>
        [DataMember(Name = "matterTypeId", EmitDefaultValue = false)]
        public string MatterTypeId { get; set; }

        /// <summary>
        /// Gets or Sets MatterStatus
        /// </summary>
        [DataMember(Name = "matterStatus", EmitDefaultValue = false)]
        public string MatterStatus { get; set; }

        /// <summary>
        /// Is the matter a current matter
        /// </summary>
        [DataMember(Name = "isCurrent", EmitDefaultValue = false)]
        public bool? IsCurrent { get; set; }

        /// <summary>
        /// State of the matter
        /// </summary>
        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }

        /// <summary>
        /// Responsible staff ID
        /// </summary>
        [DataMember(Name = "responsibleStaffId", EmitDefaultValue = false)]
        public Guid? ResponsibleStaffId { get; set; }

        /// <summary>
        /// Credit staff ID
        /// </summary>
        [DataMember(Name = "creditStaffId", EmitDefaultValue = false)]
        public Guid? CreditStaffId { get; set; }

        /// <summary>
        /// Acting staff ID
        /// </summary>
        [DataMember(Name = "actingStaffId", EmitDefaultValue = false)]
        public Guid? ActingStaffId { get; set; }

        /// <summary>
        /// Assisting staff ID
        /// </summary>
        [DataMember(Name = "assistingStaffId", EmitDefaultValue = false)]
        public Guid? AssistingStaffId { get; set; }

        /// <summary>
        /// Whether the matter is archived
        /// </summary>
        [DataMember(Name = "isArchived", EmitDefaultValue = false)]
        public bool? IsArchived { get; set; }

        /// <summary>
        /// Whether the matter is deleted/withdrawn
        /// </summary>
        [DataMember(Name = "deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }

        /// <summary>
        /// Gets or Sets Version
        /// </summary>
        [DataMember(Name = "version", EmitDefaultValue = false)]
        public int? Version { get; set; }

        /// <summary>
        /// Get the instruction date for the matter
        /// </summary>
        [DataMember(Name = "instructionDate", EmitDefaultValue = false)]
        public DateTime? InstructionDate { get; set; }

        /// <summary>
        /// Get the billing mode of the matter
        /// </summary>
        [DataMember(Name = "billingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }

        /// <summary>
        /// Gets or Sets ArchiveDate
        /// </summary>
        [DataMember(Name = "archiveDate", EmitDefaultValue = false)]
        public DateTime? ArchiveDate { get; set; }
    }
}
