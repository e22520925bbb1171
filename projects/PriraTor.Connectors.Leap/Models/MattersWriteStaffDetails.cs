/*
 * Write-side staff assignment that matches MattersReadStaffDetails: a staff Guid and an access
 * flag, each dropped from the payload when null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteStaffDetails
    {
        #region Nullable Properties

        [DataMember(Name = "staffId", EmitDefaultValue = false)]
        public Nullable<Guid> StaffId { get; set; }

        [DataMember(Name = "access", EmitDefaultValue = false)]
        public Nullable<bool> Access { get; set; }

        #endregion
    }
}
