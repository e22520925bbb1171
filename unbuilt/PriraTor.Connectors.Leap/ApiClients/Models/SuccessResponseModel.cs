/*
 * Models a success reply with a code, a row version, a message and a transaction number, and omits
 * each one when null.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SuccessResponseModel
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]	
        public int? Code { get; set; }		
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]	
        public long? RowVersion { get; set; }		
        [DataMember(Name = "Message", EmitDefaultValue = false)]	
        public string Message { get; set; }		
        /// <summary>
        /// TransactionNumber is a string, so leading zeros or letters are kept unchanged.
        /// </summary>
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]	
        public string TransactionNumber { get; set; }		
    }
}
