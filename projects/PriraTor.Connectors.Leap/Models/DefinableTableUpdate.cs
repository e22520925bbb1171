/*
 * Matches DefinableTableCreate but adds DisplaySequence, an int? that is written even when 0 and
 * left out only when null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class DefinableTableUpdate
    {
        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public int? DisplaySequence { get; set; }

        [DataMember(Name = "definableTableId", EmitDefaultValue = false)]
        public string DefinableTableId { get; set; }

        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<MattersWriteField> Fields { get; set; }
    }
}
