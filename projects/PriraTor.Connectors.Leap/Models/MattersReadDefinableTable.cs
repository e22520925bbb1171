using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A definable table attached to a matter
    /// </summary>
    [DataContract]
    public class MattersReadDefinableTable
    {
        /// <summary>
        /// The definable table ID
        /// </summary>
        [DataMember(Name = "definableTableId", EmitDefaultValue = false)]
        public string DefinableTableId { get; set; }

        /// <summary>
        /// The ordering of the definable table
        /// </summary>
        [DataMember(Name = "order", EmitDefaultValue = false)]
        public int? Order { get; set; }

        /// <summary>
        /// Gets or Sets DisplaySequence
        /// </summary>
        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public int? DisplaySequence { get; set; }

        /// <summary>
        /// The definable table data
        /// </summary>
        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<MattersReadField> Fields { get; set; }

        /// <summary>
        /// The definable table name
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
