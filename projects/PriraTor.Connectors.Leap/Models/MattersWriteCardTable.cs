/*
 * A card's table: its string id plus a list of field id and value pairs, the same
 * MattersWriteField type that definable tables use.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteCardTable
    {
        #region Nullable Properties

        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }
        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<MattersWriteField> Fields { get; set; }

        #endregion
    }
}
