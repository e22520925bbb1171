/*
 * Reports revocation as a nullable bool, so false is sent while a null Revoked is left out.
 */
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class OauthRevokeResponse
    {
        [DataMember(Name="Revoked", EmitDefaultValue=false)]
        public bool? Revoked { get; set; }
    }
}
