/*
 * Carries an Id and an EnvUrl as plain strings; the class applies no format check to either.
 */
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class NewCollaborationSpaceResponse
    {
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="EnvUrl", EmitDefaultValue=false)]
        public string EnvUrl { get; set; }
    }
}
