/*
 * Represents one row of a matter list: ids, the file number, several description variants, type,
 * status and state, staff fields, archive and access flags, versions and an instruction date. The
 * staff roles and the descriptions come as separate strings, with no nested objects. All members
 * are nullable, so keys missing from a row read as null, and null members are left out when
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterListEntryJson
    {
        [DataMember(Name = "matterId", EmitDefaultValue = false)]
		public string MatterId { get; set; } 

		[DataMember(Name = "fileNumber", EmitDefaultValue = false)]
		public string FileNumber { get; set; } 

		[DataMember(Name = "firstDescription", EmitDefaultValue = false)]
		public string FirstDescription { get; set; } 

		[DataMember(Name = "secondDescription", EmitDefaultValue = false)]
		public string SecondDescription { get; set; } 

		[DataMember(Name = "customDescription", EmitDefaultValue = false)]
		public string CustomDescription { get; set; } 

		[DataMember(Name = "firstDescriptionLong", EmitDefaultValue = false)]
		public string FirstDescriptionLong { get; set; } 

		[DataMember(Name = "matterType", EmitDefaultValue = false)]
		public string MatterType { get; set; } 

		[DataMember(Name = "matterStatus", EmitDefaultValue = false)]
		public string MatterStatus { get; set; } 

		/// <summary>
		/// Boolean?, so a row without isCurrent is null rather than false; false itself is still
		/// written on output, since only null counts as the default.
		/// </summary>
		[DataMember(Name = "isCurrent", EmitDefaultValue = false)]
		public Boolean? IsCurrent { get; set; } 

		[DataMember(Name = "matterState", EmitDefaultValue = false)]
		public string MatterState { get; set; } 

		[DataMember(Name = "staffInitials", EmitDefaultValue = false)]
		public string StaffInitials { get; set; } 

		[DataMember(Name = "staffResponsible", EmitDefaultValue = false)]
		public string StaffResponsible { get; set; } 

		[DataMember(Name = "staffCredit", EmitDefaultValue = false)]
		public string StaffCredit { get; set; } 

		[DataMember(Name = "staffActing", EmitDefaultValue = false)]
		public string StaffActing { get; set; } 

		[DataMember(Name = "staffAssisting", EmitDefaultValue = false)]
		public string StaffAssisting { get; set; } 

		[DataMember(Name = "isArchived", EmitDefaultValue = false)]
		public Boolean? IsArchived { get; set; } 

		[DataMember(Name = "deleteCode", EmitDefaultValue = false)]
		public Int32? DeleteCode { get; set; } 

		/// <summary>
		/// Both rowVersion (Int64?) and recVer (Int32?) are kept; they are separate keys and
		/// neither is derived from the other.
		/// </summary>
		[DataMember(Name = "rowVersion", EmitDefaultValue = false)]
		public Int64? RowVersion { get; set; } 

		/// <summary>
		/// Card ids are held as a string list, with order and any duplicates kept as received.
		/// </summary>
		[DataMember(Name = "cardIdList", EmitDefaultValue = false)]
		public List<string> CardIdList { get; set; } 

		[DataMember(Name = "accessible", EmitDefaultValue = false)]
		public Boolean? Accessible { get; set; } 

		[DataMember(Name = "recVer", EmitDefaultValue = false)]
		public Int32? RecVer { get; set; } 

		[DataMember(Name = "instructionDate", EmitDefaultValue = false)]
		public DateTime? InstructionDate { get; set; }
    }
}
