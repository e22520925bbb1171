/*
 * Describes one access entry: a principal string, a name, nullable flags for edit, view, share,
 * administer, default, none and external, and optional ShareSpacePrincipalData.
 */
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class Permission
    {
        [DataMember(Name="Principal", EmitDefaultValue=false)]
        public string Principal { get; set; }
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Each flag is bool?, so it has three states: true and false are written, and null is left
        /// out of the output.
        /// </summary>
        [DataMember(Name="Edit", EmitDefaultValue=false)]
        public bool? Edit { get; set; }
        [DataMember(Name="View", EmitDefaultValue=false)]
        public bool? View { get; set; }
        [DataMember(Name="Share", EmitDefaultValue=false)]
        public bool? Share { get; set; }
        [DataMember(Name="Administer", EmitDefaultValue=false)]
        public bool? Administer { get; set; }
        [DataMember(Name="Default", EmitDefaultValue=false)]
        public bool? Default { get; set; }
        [DataMember(Name="None", EmitDefaultValue=false)]
        public bool? None { get; set; }
        [DataMember(Name="IsExternal", EmitDefaultValue=false)]
        public bool? IsExternal { get; set; }
        /// <summary>
        /// A null nested object is omitted; when set, it is written under its own member rules.
        /// </summary>
        [DataMember(Name="ShareSpacePrincipalData", EmitDefaultValue=false)]
        public ShareSpacePrincipalData ShareSpacePrincipalData { get; set; }
    }
}
