/*
 * Wraps a list of document register records together with a message, and drops either one from the
 * output when it is null.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SearchDocumentRegistersLADS
    {
        /// <summary>
        /// Only a null list is left out on write; an empty list is still written.
        /// </summary>
        [DataMember(Name = "DocumentRegisters", EmitDefaultValue = false)]	
        public List<DocumentRegisterLADS> DocumentRegisters { get; set; }		
        [DataMember(Name = "Message", EmitDefaultValue = false)]	
        public string Message { get; set; }		
    }
}
