using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Collection of homepage section identifiers that should be returned
    /// </summary>
    [DataContract]
    public class HomePageSections
    {
        /// <summary>
        /// Homepage identifier
        /// </summary>
        [DataMember(Name = "HomePageId", EmitDefaultValue = false)]
        public string HomePageId { get; set; }

        /// <summary>
        /// Sections identifiers to return
        /// </summary>
        [DataMember(Name = "SectionIds", EmitDefaultValue = false)]
        public List<string> SectionIds { get; set; }
    }
}
