using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Aggregates the per-area environment sections. Each one is a separate nullable object that is
    /// left out of the JSON when null, so readers must expect any section to be missing. Note that
    /// the Folder property serialises under "Folder", in the singular, while most sibling keys are
    /// plural.
    /// </summary>
    [DataContract]
    public class SystemEnvironment
    { 
        /// <summary>
        /// RestAPIEnvironment data
        /// </summary>
        /// <value>RestAPIEnvironment data</value>
        [DataMember(Name="API", EmitDefaultValue=false)]
        public RestAPIEnvironment API { get; set; }

        /// <summary>
        /// RepositoryEnvironment data
        /// </summary>
        /// <value>RepositoryEnvironment data</value>
        [DataMember(Name="Repositories", EmitDefaultValue=false)]
        public RepositoryEnvironment Repositories { get; set; }

        /// <summary>
        /// CabinetEnvironment data
        /// </summary>
        /// <value>CabinetEnvironment data</value>
        [DataMember(Name="Cabinets", EmitDefaultValue=false)]
        public CabinetEnvironment Cabinets { get; set; }

        /// <summary>
        /// CustomAttributeEnvironment data
        /// </summary>
        /// <value>CustomAttributeEnvironment data</value>
        [DataMember(Name="CustomAttribute", EmitDefaultValue=false)]
        public CustomAttributeEnvironment CustomAttribute { get; set; }

        /// <summary>
        /// GroupEnvironment data
        /// </summary>
        /// <value>GroupEnvironment data</value>
        [DataMember(Name="Groups", EmitDefaultValue=false)]
        public GroupEnvironment Groups { get; set; }

        /// <summary>
        /// UserEnvironment data
        /// </summary>
        /// <value>UserEnvironment data</value>
        [DataMember(Name="Users", EmitDefaultValue=false)]
        public UserEnvironment Users { get; set; }

        /// <summary>
        /// CollaborationEnvironment data
        /// </summary>
        /// <value>CollaborationEnvironment data</value>
        [DataMember(Name="Collaboration", EmitDefaultValue=false)]
        public CollaborationEnvironment Collaboration { get; set; }

        /// <summary>
        /// Workspaces
        /// </summary>
        /// <value>Workspaces</value>
        [DataMember(Name="Workspaces", EmitDefaultValue=false)]
        public WorkspaceEnvironment Workspaces { get; set; }

        /// <summary>
        /// Folders
        /// </summary>
        /// <value>Folders</value>
        [DataMember(Name="Folder", EmitDefaultValue=false)]
        public FolderEnvironment Folder { get; set; }

        /// <summary>
        /// Documents
        /// </summary>
        /// <value>Documents</value>
        [DataMember(Name="Documents", EmitDefaultValue=false)]
        public DocumentEnvironment Documents { get; set; }
    }
}
