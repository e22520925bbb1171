using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// History log entry
    /// </summary>
    [DataContract]
    public class HistoryLogModel
    {

        /// <summary>
        /// User display name
        /// </summary>
        [DataMember(Name = "userDisplayName", EmitDefaultValue = false)]
        public string UserDisplayName { get; set; }

        /// <summary>
        /// User guid
        /// </summary>
        [DataMember(Name = "userGuid", EmitDefaultValue = false)]
        public string UserGuid { get; set; }

        /// <summary>
        /// Time of performed activity
        /// </summary>
        [DataMember(Name = "activityDateTime", EmitDefaultValue = false)]
        public DateTime? ActivityDateTime { get; set; }

        /// <summary>
        /// Description of performed activity
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Performed activity code
        /// </summary>
        [DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }

        /// <summary>
        /// Document version
        /// </summary>
        [DataMember(Name = "version", EmitDefaultValue = false)]
        public string Version { get; set; }
    }
}
