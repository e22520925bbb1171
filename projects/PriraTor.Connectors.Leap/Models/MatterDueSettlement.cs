/*
 * Models matters due for settlement: MatterDueSettlementResponse wraps a list of
 * MatterDueSettlement entries together with an AsyncRequestId. Each entry carries a matter's
 * identifiers and its settlement, completion, cooling-off, exchange and contract dates. It also
 * holds staff details, the client, the property address and the venue. All members are nullable,
 * so missing keys deserialize to null and null members are skipped when serializing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterDueSettlement
    {
        [DataMember(Name = "FirmId", EmitDefaultValue = false)]
        public Guid? FirmId { get; set; }

        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        [DataMember(Name = "MatterType", EmitDefaultValue = false)]
        public string MatterType { get; set; }

        [DataMember(Name = "MatterNumber", EmitDefaultValue = false)]
        public string MatterNumber { get; set; }

        [DataMember(Name = "SettlementDate", EmitDefaultValue = false)]
        public DateTime? SettlementDate { get; set; }

        /// <summary>
        /// SettlementTime is kept as a raw string apart from SettlementDate; nothing here parses it
        /// or combines the two.
        /// </summary>
        [DataMember(Name = "SettlementTime", EmitDefaultValue = false)]
        public string SettlementTime { get; set; }

        [DataMember(Name = "CompletionDate", EmitDefaultValue = false)]
        public DateTime? CompletionDate { get; set; }

        [DataMember(Name = "CoolingOffDate", EmitDefaultValue = false)]
        public DateTime? CoolingOffDate { get; set; }

        [DataMember(Name = "ExchangeDate", EmitDefaultValue = false)]
        public DateTime? ExchangeDate { get; set; }

        [DataMember(Name = "ContractDate", EmitDefaultValue = false)]
        public DateTime? ContractDate { get; set; }

        /// <summary>
        /// Staff appear as id, display string and initials; unlike MatterCriticalDate, the display
        /// string has no Name suffix in its key.
        /// </summary>
        [DataMember(Name = "StaffResponsibleId", EmitDefaultValue = false)]
        public Guid? StaffResponsibleId { get; set; }

        [DataMember(Name = "StaffResponsible", EmitDefaultValue = false)]
        public string StaffResponsible { get; set; }

        [DataMember(Name = "StaffResponsibleInitials", EmitDefaultValue = false)]
        public string StaffResponsibleInitials { get; set; }

        [DataMember(Name = "StaffActingId", EmitDefaultValue = false)]
        public Guid? StaffActingId { get; set; }

        [DataMember(Name = "StaffActing", EmitDefaultValue = false)]
        public string StaffActing { get; set; }

        [DataMember(Name = "StaffActingInitials", EmitDefaultValue = false)]
        public string StaffActingInitials { get; set; }

        [DataMember(Name = "PropertyFullAddress", EmitDefaultValue = false)]
        public string PropertyFullAddress { get; set; }

        [DataMember(Name = "ClientName", EmitDefaultValue = false)]
        public string ClientName { get; set; }

        [DataMember(Name = "SettlementVenue", EmitDefaultValue = false)]
        public string SettlementVenue { get; set; }
    }

    [DataContract]
    public class MatterDueSettlementResponse
    {
        /// <summary>
        /// Returned alongside the list; it is nullable, so a response without this key still
        /// deserializes.
        /// </summary>
        [DataMember(Name = "AsyncRequestId", EmitDefaultValue = false)]
        public Guid? AsyncRequestId { get; set; }

        /// <summary>
        /// The member name and key use the spelling MattersDueSettlment, which must match the
        /// payload key exactly; a list under any other key is not bound and this stays null.
        /// </summary>
        [DataMember(Name = "MattersDueSettlment", EmitDefaultValue = false)]
        public List<MatterDueSettlement> MattersDueSettlment { get; set; }
    }
}
