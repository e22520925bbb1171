using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Represents a list of users along with their subscriptions about folder or workspace modification.
    /// </summary>
    [DataContract]
    public class FollowResponse
    {
        /// <summary>
        /// The Interaction Server Active Directory's GUID of a user to be notified on any item modification. 
        /// </summary>
        [DataMember(Name = "user", EmitDefaultValue = false)]
        public string User { get; set; }

        /// <summary>
        /// Represents a list of (users, groups) which emails are to be notified on item changes
        /// </summary>
        [DataMember(Name = "follows", EmitDefaultValue = false)]
        public List<FollowByUser> Follows { get; set; }
    }
}
