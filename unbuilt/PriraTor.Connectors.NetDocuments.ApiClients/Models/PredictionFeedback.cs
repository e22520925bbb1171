/*
 * Ties a search id and a cabinet id, both strings, to a list of PredictionSelection entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class PredictionFeedback
    {
        [DataMember(Name="SearchId", EmitDefaultValue=false)]
        public string SearchId { get; set; }
        [DataMember(Name="CabinetId", EmitDefaultValue=false)]
        public string CabinetId { get; set; }
        /// <summary>
        /// A null list is omitted on write, while an empty list is still sent.
        /// </summary>
        [DataMember(Name="PredictionSelections", EmitDefaultValue=false)]
        public List<PredictionSelection> PredictionSelections { get; set; }
    }
}
