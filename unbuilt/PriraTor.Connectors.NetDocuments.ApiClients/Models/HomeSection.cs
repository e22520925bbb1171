using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Homepage section
    /// </summary>
    [DataContract]
    public class HomeSection
    {
        /// <summary>
        /// Section identifier
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Homepage column which contains the section
        /// </summary>
        [DataMember(Name = "Column", EmitDefaultValue = false)]
        public int? Column { get; set; }

        /// <summary>
        /// Section name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// section ignoring for current user
        /// </summary>
        [DataMember(Name = "Hidden", EmitDefaultValue = false)]
        public bool? Hidden { get; set; }

        /// <summary>
        /// section items
        /// </summary>
        [DataMember(Name = "Items", EmitDefaultValue = false)]
        public List<HomeItem> Items { get; set; }

        /// <summary>
        /// total items count in section
        /// </summary>
        [DataMember(Name = "ItemsTotalCount", EmitDefaultValue = false)]
        public int? ItemsTotalCount { get; set; }
    }
}
