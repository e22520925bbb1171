/*
 * One field assignment where both the field id and its value are strings, so non-text values go in
 * as text.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteField
    {
        #region Nullable Properties

        [DataMember(Name = "fieldId", EmitDefaultValue = false)]
        public string FieldId { get; set; }
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public string Value { get; set; }

        #endregion
    }
}
