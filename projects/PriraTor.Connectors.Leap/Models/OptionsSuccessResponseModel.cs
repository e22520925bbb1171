/*
 * Carries a numeric Code, a RowVersion and a Message. Each member left null is omitted on
 * serialisation and stays null when its key is absent.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OptionsSuccessResponseModel
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public int? Code { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }
    }
}
