using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Users list that have direct access to homepage
    /// </summary>
    [DataContract]
    public class HomePageUserAccessResponse
    {

        /// <summary>
        /// Users list
        /// </summary>
        [DataMember(Name = "Users", EmitDefaultValue = false)]
        public List<UserAccess> Users { get; set; }
    }
}
