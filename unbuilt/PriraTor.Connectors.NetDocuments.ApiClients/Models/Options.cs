/*
 * Holds three nullable integer members and a nested NdSyncOptions object.
 */
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class Options
    {
        [DataMember(Name="Cabinet", EmitDefaultValue=false)]
        public int? Cabinet { get; set; }
        [DataMember(Name="Repository", EmitDefaultValue=false)]
        public int? Repository { get; set; }
        [DataMember(Name="Repository2", EmitDefaultValue=false)]
        public int? Repository2 { get; set; }
        /// <summary>
        /// A null nested object is left out as a whole; a non-null one is written with its own null
        /// members omitted.
        /// </summary>
        [DataMember(Name="NdSyncOptions", EmitDefaultValue=false)]
        public NdSyncOptions NdSyncOptions { get; set; }
    }
}
