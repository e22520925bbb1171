/*
 * One staff assignment: the staff member's Guid and an access flag, both nullable so an omitted
 * key reads as null, not false.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersReadStaffDetails
    {
        #region Nullable Properties

        [DataMember(Name = "staffId", EmitDefaultValue = false)]
        public Nullable<Guid> StaffId { get; set; }
        
        [DataMember(Name = "access", EmitDefaultValue = false)]
        public Nullable<bool> Access { get; set; }
        
        #endregion
    }
}
