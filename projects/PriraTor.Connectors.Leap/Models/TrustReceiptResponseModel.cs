/*
 * Shares Code, RowVersion and Message with TrustBankRecAdditionResponse, but ends with a
 * TransactionNumber string and an OfficePaymentId GUID instead of AdditionGUID. The two types have
 * no common base, so each is read separately.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustReceiptResponseModel
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public int? Code { get; set; }
        
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        
        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }
        
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }
        
        [DataMember(Name = "OfficePaymentId", EmitDefaultValue = false)]
        public Guid? OfficePaymentId { get; set; }
    }
}
