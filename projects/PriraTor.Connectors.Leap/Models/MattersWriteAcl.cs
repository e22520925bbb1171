/*
 * Access-control part of a matter write: an enabled flag and the staff Guids it lists, each left
 * out of the payload when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteAcl
    {
        #region Nullable Properties

        [DataMember(Name = "enabled", EmitDefaultValue = false)]
        public Nullable<bool> Enabled { get; set; }
        [DataMember(Name = "staffIds", EmitDefaultValue = false)]
        public List<Nullable<Guid>> StaffIds { get; set; }

        #endregion
    }
}
