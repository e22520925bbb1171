using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// matter Card
    /// </summary>
    [DataContract]
    public class MattersReadCard
    {
        /// <summary>
        /// Gets or Sets TableId
        /// </summary>
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }

        /// <summary>
        /// Card ID
        /// </summary>
        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Guid? RecordId { get; set; }

        /// <summary>
        /// Sort order (0, 1, 2 ...)
        /// </summary>
        [DataMember(Name = "order", EmitDefaultValue = false)]
        public int? Order { get; set; }

        /// <summary>
        /// Gets or Sets DisplaySequence
        /// </summary>
        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public int? DisplaySequence { get; set; }

        /// <summary>
        /// Gets or Sets Table
        /// </summary>
        [DataMember(Name = "table", EmitDefaultValue = false)]
        public MattersReadCardTable Table { get; set; }

        /// <summary>
        /// Person IDs
        /// </summary>
        [DataMember(Name = "personIds", EmitDefaultValue = false)]
        public List<Guid?> PersonIds { get; set; }
    }
}
