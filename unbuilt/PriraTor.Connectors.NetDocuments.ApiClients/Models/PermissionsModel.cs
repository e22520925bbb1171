/*
 * Combines three nullable capability flags, a status string, an access list of Permission entries
 * and a nested Options object.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class PermissionsModel
    {
        [DataMember(Name="UserIsExternal", EmitDefaultValue=false)]
        public bool? UserIsExternal { get; set; }
        [DataMember(Name="CollabspacesCreationAllowed", EmitDefaultValue=false)]
        public bool? CollabspacesCreationAllowed { get; set; }
        [DataMember(Name="CanSaveLocalCopies", EmitDefaultValue=false)]
        public bool? CanSaveLocalCopies { get; set; }
        /// <summary>
        /// Kept as a plain string, so no set of allowed values is enforced here.
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public string Status { get; set; }
        /// <summary>
        /// A null list is omitted, while an empty one is written as [].
        /// </summary>
        [DataMember(Name="Acl", EmitDefaultValue=false)]
        public List<Permission> Acl { get; set; }
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public Options Options { get; set; }
    }
}
