using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Cabinet summary with camelCase wire names. Several property names differ from their keys.
    /// IsCollaborationSpaceEnabled reads "isCollaborationSpacesEnabled", with the extra s.
    /// WorkspaceAttribute reads "wsAttrNum", WorkspacePluralName reads "wsAttrPluralName", and
    /// OrganisationWorkspaceAttribute reads "wsOrgAttrNum". Renaming a property is safe, but
    /// changing a DataMember Name breaks the mapping. Every value is nullable, so an absent key
    /// stays null and is not written back out. Booleans are three-state: null means the service did
    /// not say.
    /// </summary>
    [DataContract]
    public class CabinetInfo
    {
        /// <summary>
        /// Gets or Sets AllowExternalUserToAccessHistory
        /// </summary>
        [DataMember(Name = "allowExternalUserToAccessHistory", EmitDefaultValue = false)]
        public bool? AllowExternalUserToAccessHistory { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets IsCollaborationSpaceEnabled
        /// </summary>
        [DataMember(Name = "isCollaborationSpacesEnabled", EmitDefaultValue = false)]
        public bool? IsCollaborationSpaceEnabled { get; set; }

        /// <summary>
        /// Gets or Sets LogoUri
        /// </summary>
        [DataMember(Name = "logoUri", EmitDefaultValue = false)]
        public string LogoUri { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets RepositoryId
        /// </summary>
        [DataMember(Name = "repositoryId", EmitDefaultValue = false)]
        public string RepositoryId { get; set; }

        /// <summary>
        /// Gets or Sets RepositoryName
        /// </summary>
        [DataMember(Name = "repositoryName", EmitDefaultValue = false)]
        public string RepositoryName { get; set; }

        /// <summary>
        /// Gets or Sets WorkspaceAttribute
        /// </summary>
        [DataMember(Name = "wsAttrNum", EmitDefaultValue = false)]
        public int? WorkspaceAttribute { get; set; }

        /// <summary>
        /// Gets or Sets WorkspacePluralName
        /// </summary>
        [DataMember(Name = "wsAttrPluralName", EmitDefaultValue = false)]
        public string WorkspacePluralName { get; set; }

        /// <summary>
        /// Gets or Sets OrganisationWorkspaceAttribute
        /// </summary>
        [DataMember(Name = "wsOrgAttrNum", EmitDefaultValue = false)]
        public int? OrganisationWorkspaceAttribute { get; set; }
    }
}
