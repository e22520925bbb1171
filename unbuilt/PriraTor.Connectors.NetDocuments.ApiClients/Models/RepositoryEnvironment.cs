/*
 * Carries three optional numeric limits, for repository names, retention policies and groups; a
 * null limit is omitted from the output, while a limit of 0 is still written.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class RepositoryEnvironment
    {

        [DataMember(Name="RepositoryNameLimit", EmitDefaultValue=false)]
        public int? RepositoryNameLimit{ get; set; }

        [DataMember(Name="RetentionPolicyLimit", EmitDefaultValue=false)]
        public int? RetentionPolicyLimit{ get; set; }

        [DataMember(Name="GroupLimit", EmitDefaultValue=false)]
        public int? GroupLimit{ get; set; }


    }
}
