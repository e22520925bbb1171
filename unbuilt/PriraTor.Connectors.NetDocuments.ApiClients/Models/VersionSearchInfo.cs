using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// This holds the search hit details for a single version. NameHits and Snippets stay null when
    /// the service leaves them out, so callers must check for null before looping over them.
    /// </summary>
    [DataContract]
    public class VersionSearchInfo
    {
        /// <summary>
        /// Gets or Sets Hit
        /// </summary>
        [DataMember(Name="Hit", EmitDefaultValue=false)]
        public bool? Hit { get; set; }

        /// <summary>
        /// Gets or Sets NameHits
        /// </summary>
        [DataMember(Name="NameHits", EmitDefaultValue=false)]
        public List<string> NameHits { get; set; }

        /// <summary>
        /// Gets or Sets Snippets
        /// </summary>
        [DataMember(Name="Snippets", EmitDefaultValue=false)]
        public List<string> Snippets { get; set; }
    }
}
