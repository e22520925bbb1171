using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// History logs collection
    /// </summary>
    [DataContract]
    public class HistoryResponse
    {

        /// <summary>
        /// History logs collection
        /// </summary>
        [DataMember(Name = "history", EmitDefaultValue = false)]
        public List<HistoryLogModel> History { get; set; }
    }
}
