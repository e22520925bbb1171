/*
 * Holds a query response whose strings arrive under the lowercase key "results"; a null list is
 * omitted.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class QueryResultModel
    {

        [DataMember(Name="results", EmitDefaultValue=false)]
        public List<string> Results{ get; set; }


    }
}
