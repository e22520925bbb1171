using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Groups sort orders under three JSON keys: "All", "Documents" and "Email". Each list is
    /// nullable, and because EmitDefaultValue is false, a null list is left out of the JSON rather
    /// than written as null. An empty list is still written.
    /// </summary>
    [DataContract]
    public class SortingInfo
    { 
        /// <summary>
        /// Sorting information.
        /// </summary>
        /// <value>Sorting information.</value>
        [DataMember(Name="All", EmitDefaultValue=false)]
        public List<Sorting> All { get; set; }

        /// <summary>
        /// Sorting information.
        /// </summary>
        /// <value>Sorting information.</value>
        [DataMember(Name="Documents", EmitDefaultValue=false)]
        public List<Sorting> Documents { get; set; }

        /// <summary>
        /// Sorting information.
        /// </summary>
        /// <value>Sorting information.</value>
        [DataMember(Name="Email", EmitDefaultValue=false)]
        public List<Sorting> Email { get; set; }
    }
}
