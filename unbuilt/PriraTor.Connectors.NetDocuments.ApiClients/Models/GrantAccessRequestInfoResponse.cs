using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Grant access request link on an invitation
    /// </summary>
    [DataContract]
    public class GrantAccessRequestInfoResponse
    {
        /// <summary>
        /// Associated document id
        /// </summary>
        [DataMember(Name = "DocumentId", EmitDefaultValue = false)]
        public string DocumentId { get; set; }

        /// <summary>
        /// Associated signature envelope id
        /// </summary>
        [DataMember(Name = "EnvelopeId", EmitDefaultValue = false)]
        public string EnvelopeId { get; set; }

        /// <summary>
        /// Grant access request link
        /// </summary>
        [DataMember(Name = "GrantAccessRequestUrl", EmitDefaultValue = false)]
        public string GrantAccessRequestUrl { get; set; }

        /// <summary>
        /// Grant access request link text
        /// </summary>
        [DataMember(Name = "LinkText", EmitDefaultValue = false)]
        public string LinkText { get; set; }
    }
}
