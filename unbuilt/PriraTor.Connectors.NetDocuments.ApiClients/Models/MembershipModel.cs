/*
 * Combines a list of RepositoryInformation, a UserModel and cabinets grouped by string key into
 * one contract.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class MembershipModel
    {
        [DataMember(Name="Repositories", EmitDefaultValue=false)]
        public List<RepositoryInformation> Repositories { get; set; }
        [DataMember(Name="UserInfo", EmitDefaultValue=false)]
        public UserModel UserInfo { get; set; }
        /// <summary>
        /// Each string key maps to its own list of CabinetInformation entries.
        /// </summary>
        [DataMember(Name="Cabinets", EmitDefaultValue=false)]
        public Dictionary<string, List<CabinetInformation>> Cabinets { get; set; }
    }
}
