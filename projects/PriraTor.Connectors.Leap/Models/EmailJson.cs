using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// email
    /// </summary>
    [DataContract]
    public class EmailJson
    {
        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Role
        /// </summary>
        [DataMember(Name = "role", EmitDefaultValue = false)]
        public string Role { get; set; }

        /// <summary>
        /// Gets or Sets FirstName
        /// </summary>
        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or Sets LastName
        /// </summary>
        [DataMember(Name = "lastName", EmitDefaultValue = false)]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or Sets TableId
        /// </summary>
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }

        /// <summary>
        /// Gets or Sets DisplaySequence
        /// </summary>
        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public int? DisplaySequence { get; set; }
    }
}
