/*
 * Holds version metadata for a matter document: base version, record, user, firm, instance and
 * modifying user ids, last update time and status.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterMatterDocumentVersion
    {
        #region "Core members"
        [DataMember(Name = "baseVersion", EmitDefaultValue = false)]
        public int? BaseVersion { get; set; }

        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Guid? RecordId { get; set; }

        /// <summary>
        /// These ids are Guid?, so a JSON value that is not a valid GUID makes deserialization fail
        /// instead of being kept as text.
        /// </summary>
        [DataMember(Name = "userId", EmitDefaultValue = false)]
        public Guid? UserId { get; set; }

        [DataMember(Name = "firmId", EmitDefaultValue = false)]
        public Guid? FirmId { get; set; }

        [DataMember(Name = "lastUpdate", EmitDefaultValue = false)]
        public DateTime? LastUpdate { get; set; }

        /// <summary>
        /// Status is free text, with no allowed set of values enforced here.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "instanceGuid", EmitDefaultValue = false)]
        public Guid? InstanceGuid { get; set; }

        [DataMember(Name = "modifiedUserId", EmitDefaultValue = false)]
        public Guid? ModifiedUserId { get; set; }
        #endregion
    }
}
