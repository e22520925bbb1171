using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Summary metadata about a matter
    /// </summary>
    [DataContract]
    public class MatterOpened
    {
        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets MatterTypeId
        /// </summary>
        [DataMember(Name = "MatterTypeId", EmitDefaultValue = false)]
        public string MatterTypeId { get; set; }

        /// <summary>
        /// Gets or Sets MatterType
        /// </summary>
        [DataMember(Name = "MatterType", EmitDefaultValue = false)]
        public string MatterType { get; set; }

        /// <summary>
        /// Gets or Sets MatterNumber
        /// </summary>
        [DataMember(Name = "MatterNumber", EmitDefaultValue = false)]
        public string MatterNumber { get; set; }

        /// <summary>
        /// Gets or Sets MatterStatus
        /// </summary>
        [DataMember(Name = "MatterStatus", EmitDefaultValue = false)]
        public string MatterStatus { get; set; }

        /// <summary>
        /// Gets or Sets MatterDescription
        /// </summary>
        [DataMember(Name = "MatterDescription", EmitDefaultValue = false)]
        public string MatterDescription { get; set; }

        /// <summary>
        /// Gets or Sets StaffResponsibleId
        /// </summary>
        [DataMember(Name = "StaffResponsibleId", EmitDefaultValue = false)]
        public Guid? StaffResponsibleId { get; set; }

        /// <summary>
        /// Gets or Sets StaffResponsible
        /// </summary>
        [DataMember(Name = "StaffResponsible", EmitDefaultValue = false)]
        public string StaffResponsible { get; set; }

        /// <summary>
        /// Gets or Sets StaffActingId
        /// </summary>
        [DataMember(Name = "StaffActingId", EmitDefaultValue = false)]
        public Guid? StaffActingId { get; set; }

        /// <summary>
        /// Gets or Sets StaffActing
        /// </summary>
        [DataMember(Name = "StaffActing", EmitDefaultValue = false)]
        public string StaffActing { get; set; }

        /// <summary>
        /// Gets or Sets CardIds
        /// </summary>
        [DataMember(Name = "CardIds", EmitDefaultValue = false)]
        public string CardIds { get; set; }

        /// <summary>
        /// Gets or Sets CardsDescription
        /// </summary>
        [DataMember(Name = "CardsDescription", EmitDefaultValue = false)]
        public string CardsDescription { get; set; }

        /// <summary>
        /// Gets or Sets InstructionDate
        /// </summary>
        [DataMember(Name = "InstructionDate", EmitDefaultValue = false)]
        public DateTime? InstructionDate { get; set; }

        /// <summary>
        /// Gets or Sets CostsEstimate
        /// </summary>
        [DataMember(Name = "CostsEstimate", EmitDefaultValue = false)]
        public double? CostsEstimate { get; set; }

        /// <summary>
        /// Gets or Sets AccidentDates
        /// </summary>
        [DataMember(Name = "AccidentDates", EmitDefaultValue = false)]
        public List<DateTime?> AccidentDates { get; set; }
    }
}
