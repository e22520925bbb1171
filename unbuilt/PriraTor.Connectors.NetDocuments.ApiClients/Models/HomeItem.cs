using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Home section item
    /// </summary>
    [DataContract]
    public class HomeItem
    {
        /// <summary>
        /// Environment id that the item belongs
        /// </summary>
        [DataMember(Name = "EnvId", EmitDefaultValue = false)]
        public string EnvId { get; set; }

        /// <summary>
        /// First time that item stopped to be available to current user. Indicates that user lost access to the item.
        /// </summary>
        [DataMember(Name = "BadSince", EmitDefaultValue = false)]
        public DateTime? BadSince { get; set; }
    }
}
