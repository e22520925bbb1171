using System;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Policy workspace settings.
    /// </summary>
    [DataContract]
    public class PolicySettings
    {
        /// <summary>
        /// Policy workspace name.
        /// </summary>
        /// <value>Policy workspace name.</value>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Policy workspace GUID (if workspace already exist)
        /// </summary>
        /// <value>Policy workspace GUID (if workspace already exist)</value>
        [DataMember(Name="guid", EmitDefaultValue=false)]
        public Guid? Guid { get; set; }
    }
}
