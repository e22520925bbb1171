using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The id is nullable, so callers must check for a missing id before using it.
    /// </summary>
    [DataContract]
    public class PublicDocsPersonResponse
    {
        /// <summary>
        /// A guid which uniquely identifies this supplier contact.
        /// </summary>
        [DataMember(Name = "personId", EmitDefaultValue = false)]
        public Guid? PersonId { get; set; }
    }
}
