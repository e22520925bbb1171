using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Access entry for one user, keyed "user", with its right and two nullable timestamps.
    /// EmitDefaultValue=false drops any property left null, so an unset date is left out of the
    /// JSON rather than written as null.
    /// </summary>
    [DataContract]
    public class Access {
        
        /// <summary>
        /// Gets or Sets User
        /// </summary>
        [DataMember(Name="user", EmitDefaultValue=false)]
        public string User { get; set; }
        
        /// <summary>
        /// Gets or Sets _Access
        /// </summary>
        [DataMember(Name="access", EmitDefaultValue=false)]
        public string _Access { get; set; }
        
        /// <summary>
        /// Gets or Sets AccessGranted
        /// </summary>
        [DataMember(Name="accessGranted", EmitDefaultValue=false)]
        public DateTime? AccessGranted { get; set; }
        
        /// <summary>
        /// Gets or Sets LastAccessed
        /// </summary>
        [DataMember(Name="lastAccessed", EmitDefaultValue=false)]
        public DateTime? LastAccessed { get; set; }
    }
}
