using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A new card for a matter
    /// </summary>
    [DataContract]
    public class MattersCreateCard
    {
        /// <summary>
        /// The GUID for this particular record (only for multiple records like Address, Vehicle etc.)
        /// </summary>
        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Guid? RecordId { get; set; }

        /// <summary>
        /// Table layout ID of this card
        /// </summary>
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }

        /// <summary>
        /// Gets or Sets Table
        /// </summary>
        [DataMember(Name = "table", EmitDefaultValue = false)]
        public MattersWriteCardTable Table { get; set; }

        /// <summary>
        /// Person IDs
        /// </summary>
        [DataMember(Name = "personIds", EmitDefaultValue = false)]
        public List<Guid?> PersonIds { get; set; }
    }
}
