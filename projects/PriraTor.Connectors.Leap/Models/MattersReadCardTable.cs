using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Details about a card
    /// </summary>
    [DataContract]
    public class MattersReadCardTable
    {
        /// <summary>
        /// Layout Id
        /// </summary>
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }

        /// <summary>
        /// Matter Card ID
        /// </summary>
        [DataMember(Name = "layoutId", EmitDefaultValue = false)]
        public string LayoutId { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }

        /// <summary>
        /// Card metadata
        /// </summary>
        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<MattersReadField> Fields { get; set; }
    }
}
