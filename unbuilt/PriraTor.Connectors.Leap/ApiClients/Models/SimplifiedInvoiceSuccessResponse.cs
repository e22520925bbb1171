/*
 * Extends the success reply shape of code, row version and message with the GUID of an invoice;
 * any null field is left out on write.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System;
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SimplifiedInvoiceSuccessResponse
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]	
        public int? Code { get; set; }		
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]	
        public long? RowVersion { get; set; }		
        [DataMember(Name = "Message", EmitDefaultValue = false)]	
        public string Message { get; set; }		
        /// <summary>
        /// InvoiceGUID is nullable, so a reply that lacks this key reads back as null.
        /// </summary>
        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]	
        public System.Guid? InvoiceGUID { get; set; }		
    }
}
