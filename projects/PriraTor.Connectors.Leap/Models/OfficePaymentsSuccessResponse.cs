/*
 * Holds a response made of a code, a row version, a message, a transaction number and a payment
 * id. Each of these is left null when absent from incoming data and omitted on output when null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentsSuccessResponse
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public Nullable<int> Code { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Nullable<Int64> RowVersion { get; set; }

        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        [DataMember(Name = "PaymentId", EmitDefaultValue = false)]
        public Nullable<Guid> PaymentId { get; set; }
    }
}
