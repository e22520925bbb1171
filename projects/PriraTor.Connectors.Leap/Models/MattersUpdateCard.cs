/*
 * Card entry for a matter update; it matches MattersWriteCard key for key except that it has no
 * order member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersUpdateCard
    {
        #region Nullable Properties

        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Nullable<Guid> RecordId { get; set; }
        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public Nullable<int> DisplaySequence { get; set; }
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }
        /// <summary>
        /// The nested table reuses MattersWriteCardTable, the same type the create-side card uses.
        /// </summary>
        [DataMember(Name = "table", EmitDefaultValue = false)]
        public MattersWriteCardTable Table { get; set; }
        /// <summary>
        /// Entries are Nullable&lt;Guid&gt;, so the list can hold null items alongside ids.
        /// </summary>
        [DataMember(Name = "personIds", EmitDefaultValue = false)]
        public List<Nullable<Guid>> PersonIds { get; set; }

        #endregion
    }
}
