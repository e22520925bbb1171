using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The matter ACL if any
    /// </summary>
    [DataContract]
    public class MattersReadAcl
    {
        /// <summary>
        /// Whether the matter ACL is enabled
        /// </summary>
        [DataMember(Name = "enabled", EmitDefaultValue = false)]
        public bool? Enabled { get; set; }

        /// <summary>
        /// The list of staff IDs with access to this matter
        /// </summary>
        [DataMember(Name = "staffIds", EmitDefaultValue = false)]
        public List<Guid?> StaffIds { get; set; }
    }
}
