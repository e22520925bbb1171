using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Represents user emails, notification of whom about document or workspace modification is required.
    /// </summary>
    [DataContract]
    public class FollowByUser
    {
        /// <summary>
        /// Email addresses to be notified about item changes.
        /// </summary>
        [DataMember(Name = "emailAddresses", EmitDefaultValue = false)]
        public string EmailAddresses { get; set; }

        /// <summary>
        /// Notification send method.
        /// </summary>
        [DataMember(Name = "send", EmitDefaultValue = false)]
        public string Send { get; set; }
    }
}
