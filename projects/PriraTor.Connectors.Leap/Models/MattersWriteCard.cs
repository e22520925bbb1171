/*
 * Card entry inside a matter create request, linking a card record, its table of field values and
 * the attached person ids. Every member is nullable, and null ones are dropped when the request is
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteCard
    {
        #region Nullable Properties

        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Nullable<Guid> RecordId { get; set; }
        /// <summary>
        /// Carries both order and displaySequence, whereas MattersUpdateCard has only
        /// displaySequence.
        /// </summary>
        [DataMember(Name = "order", EmitDefaultValue = false)]
        public Nullable<int> Order { get; set; }
        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public Nullable<int> DisplaySequence { get; set; }
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }
        [DataMember(Name = "table", EmitDefaultValue = false)]
        public MattersWriteCardTable Table { get; set; }
        [DataMember(Name = "personIds", EmitDefaultValue = false)]
        public List<Nullable<Guid>> PersonIds { get; set; }

        #endregion
    }
}
