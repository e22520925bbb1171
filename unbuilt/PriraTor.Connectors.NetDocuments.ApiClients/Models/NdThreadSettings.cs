/*
 * Holds three nullable switches and a cabinet name string for one settings object.
 */
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class NdThreadSettings
    {
        /// <summary>
        /// The wire name begins in lowercase, unlike the other members here, and is written exactly
        /// as given.
        /// </summary>
        [DataMember(Name="ndThreadEnabled", EmitDefaultValue=false)]
        public bool? NdThreadEnabled { get; set; }
        [DataMember(Name="AllowExternalAccess", EmitDefaultValue=false)]
        public bool? AllowExternalAccess { get; set; }
        [DataMember(Name="ExposeFeaturesInNdWeb", EmitDefaultValue=false)]
        public bool? ExposeFeaturesInNdWeb { get; set; }
        [DataMember(Name="DirectMessageCabinet", EmitDefaultValue=false)]
        public string DirectMessageCabinet { get; set; }
    }
}
