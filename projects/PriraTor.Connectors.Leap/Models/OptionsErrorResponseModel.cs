/*
 * Carries one error entry: a numeric Code, the PropertyName and LineItemNumber it names, and
 * message text. Every member is nullable, so an entry that names no line item simply omits
 * LineItemNumber from serialised output.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OptionsErrorResponseModel
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public int? Code { get; set; }

        [DataMember(Name = "PropertyName", EmitDefaultValue = false)]
        public string PropertyName { get; set; }

        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(Name = "MessageHeader", EmitDefaultValue = false)]
        public string MessageHeader { get; set; }

        [DataMember(Name = "LineItemNumber", EmitDefaultValue = false)]
        public int? LineItemNumber { get; set; }
    }
}
