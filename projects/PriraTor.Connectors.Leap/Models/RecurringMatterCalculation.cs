/*
 * Pairs a field id with a calculation result, and both are carried as strings, so numeric results
 * must be parsed by the caller.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterCalculation
    {
        [DataMember(Name = "fieldId", EmitDefaultValue = false)]
        public string FieldId { get; set; }
        [DataMember(Name = "result", EmitDefaultValue = false)]
        public string Result { get; set; }
    }
}
