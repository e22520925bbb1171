/*
 * Names a definable table by string id and supplies the MattersWriteField list to write into it;
 * null members are omitted.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class DefinableTableCreate
    {
        [DataMember(Name = "definableTableId", EmitDefaultValue = false)]
        public string DefinableTableId { get; set; }

        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<MattersWriteField> Fields { get; set; }
    }
}
