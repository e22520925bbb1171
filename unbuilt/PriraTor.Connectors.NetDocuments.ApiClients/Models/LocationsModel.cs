/*
 * Groups Principal lists for cabinets and repositories, a list of BasicContainerInformation
 * entries, and single Url and Email strings; every member is optional on the wire.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class LocationsModel
    {
        /// <summary>
        /// A null list is left out when written, while an empty list is still sent as an empty
        /// array.
        /// </summary>
        [DataMember(Name="Cabinets", EmitDefaultValue=false)]
        public List<Principal> Cabinets { get; set; }
        [DataMember(Name="Repositories", EmitDefaultValue=false)]
        public List<Principal> Repositories { get; set; }
        [DataMember(Name="Containers", EmitDefaultValue=false)]
        public List<BasicContainerInformation> Containers { get; set; }
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }
        [DataMember(Name="Email", EmitDefaultValue=false)]
        public string Email { get; set; }
    }
}
