using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Homepage layout
    /// </summary>
    [DataContract]
    public class HomePageLayoutResponse
    {
        /// <summary>
        /// Homepage columns
        /// </summary>
        [DataMember(Name = "Columns", EmitDefaultValue = false)]
        public List<Column> Columns { get; set; }
    }
}
