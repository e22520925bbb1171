/*
 * Holds one email contact, an address plus a display name. It is the shape the on-the-fly email
 * request uses for its sender, to, cc and bcc entries.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class DiaryContactsEmailAddress
    { 
        /// <summary>
        /// Email Address
        /// </summary>
        [DataMember(Name="address", EmitDefaultValue=false)]
        public string Address { get; set; }
        /// <summary>
        /// Name Of Contact
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
    }
}
