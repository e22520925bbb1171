using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Information about section
    /// </summary>
    [DataContract]
    public class HomePageSectionResponse
    {
        /// <summary>
        /// Section identifier
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Section customer name (if specified by admin)
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Homepage column which contains the section
        /// </summary>
        [DataMember(Name = "Column", EmitDefaultValue = false)]
        public int? Column { get; set; }

        /// <summary>
        /// Indicates that section is hidden
        /// </summary>
        [DataMember(Name = "Hidden", EmitDefaultValue = false)]
        public bool? Hidden { get; set; }

        /// <summary>
        /// Section items
        /// </summary>
        [DataMember(Name = "Items", EmitDefaultValue = false)]
        public List<DocumentModel> Items { get; set; }
    }
}
