/*
 * Models a success reply that carries a code, a row version and a message, and leaves each one out
 * of the output when it is null.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SuccessResponseLACM
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]	
        public int? Code { get; set; }		
        /// <summary>
        /// RowVersion is a nullable long, so a body without this key reads back as null rather than
        /// 0.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]	
        public long? RowVersion { get; set; }		
        [DataMember(Name = "Message", EmitDefaultValue = false)]	
        public string Message { get; set; }		
    }
}
