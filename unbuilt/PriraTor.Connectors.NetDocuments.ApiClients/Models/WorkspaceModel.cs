using PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Data contract for one workspace as returned by the service. Every member is optional, and
    /// members left at null are omitted when the model is serialized.
    /// </summary>
    [DataContract]
    public class WorkspaceModel
    {

        /// <summary>
        /// Optional DLP policy set. When the service omits it, it stays null, so callers must check
        /// for null before reading it.
        /// </summary>
        [DataMember(Name = "DlpPolicies", EmitDefaultValue = false)]
        public DlpPolicyInfoSet DlpPolicies { get; set; }

        /// <summary>
        /// The wire name is camelCase here while most sibling members use PascalCase. The Name
        /// values must match the service's JSON exactly, so do not normalise their casing.
        /// </summary>
        [DataMember(Name = "standardAttributes", EmitDefaultValue = false)]
        public StandardAttributes Attributes { get; set; }


        /// <summary>
        /// Attributes relating to the status of the document.
        /// </summary>
        [DataMember(Name = "Misc", EmitDefaultValue = false)]
        public StatusAttributes Status { get; set; }


        /// <summary>
        /// Gets or Sets CustomAttributes
        /// </summary>
        [DataMember(Name = "customAttributes", EmitDefaultValue = false)]
        public List<CustomAttributeInfoModel> CustomAttributes { get; set; }


        /// <summary>
        /// An array relating security settings for the document. If no permissions information are returned then the information is not available to the authenticated user.
        /// </summary>
        /// <value>An array relating security settings for the document. If no permissions information are returned then the information is not available to the authenticated user.</value>
        [DataMember(Name = "Permissions", EmitDefaultValue = false)]
        public List<Permission> Permissions { get; set; }

        /// <summary>
        /// If the cabinet is in a container (e.g. the document lives in a workspace), provides information about the workspace.\n
        /// </summary>
        /// <value>If the cabinet is in a container (e.g. the document lives in a workspace), provides information about the workspace.\n</value>
        [DataMember(Name = "Container", EmitDefaultValue = false)]
        public ContainerModel Container {get;set;}

    }
}
