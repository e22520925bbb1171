/*
 * Holds one field id and its value as strings; these are the items of
 * RecurringMatterDefinableTable.Fields, and a null member is left out when written.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterField
    {
        #region "Core members"
        [DataMember(Name = "fieldId", EmitDefaultValue = false)]
        public string FieldId { get; set; }

        [DataMember(Name = "value", EmitDefaultValue = false)]
        public string Value { get; set; }
        #endregion
    }
}
