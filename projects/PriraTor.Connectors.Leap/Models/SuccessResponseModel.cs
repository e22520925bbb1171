/*
 * Holds a success reply for a transaction: a numeric Code, a row version, a message and the
 * transaction number, all keyed in PascalCase and omitted when null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class SuccessResponseModel {
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public int? Code { get; set; }
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }
    }
}
