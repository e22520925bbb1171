using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// WorkspaceSecurityManagerPolicy
    /// </summary>
    [DataContract]
    public  class WorkspaceSecurityManagerPolicy
    {
        /// <summary>
        /// The unique identifier of the policy.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }


        /// <summary>
        /// The unique identifier of the repository.
        /// </summary>
        [DataMember(Name = "repositoryId", EmitDefaultValue = false)]
        public string RepositoryId { get; set; }


        /// <summary>
        /// The unique identifier of the cabinet.
        /// </summary>
        [DataMember(Name = "cabinetId", EmitDefaultValue = false)]
        public string CabinetId { get; set; }


        /// <summary>
        /// The name of the policy.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }


        /// <summary>
        /// It describes how to apply security to workspaces (and other documents) when this policy is applied to a matter.
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }


        /// <summary>
        /// The date when the policy was created.
        /// </summary>
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }


        /// <summary>
        /// The ID of the user that initially created the policy.
        /// </summary>
        [DataMember(Name = "createdBy", EmitDefaultValue = false)]
        public string CreatedBy { get; set; }


        /// <summary>
        /// The date of the last policies modification.
        /// </summary>
        [DataMember(Name = "modified", EmitDefaultValue = false)]
        public DateTime? Modified { get; set; }


        /// <summary>
        /// The ID of the user that last modified the policy.
        /// </summary>
        [DataMember(Name = "modifiedBy", EmitDefaultValue = false)]
        public string ModifiedBy { get; set; }


        /// <summary>
        /// A list of settings for the policy.
        /// </summary>
        [DataMember(Name = "settings", EmitDefaultValue = false)]
        public List<string> Settings { get; set; }


        /// <summary>
        /// The unique identifier of the policy&#39;s modification version.Note, that this Id increases with each policy modification. 
        /// </summary>
        [DataMember(Name = "historyId", EmitDefaultValue = false)]
        public string HistoryId { get; set; }


        /// <summary>
        /// Gets or Sets AccessControlConfigurations
        /// </summary>
        [DataMember(Name = "accessControlConfigurations", EmitDefaultValue = false)]
        public List<AccessControlConfiguration> AccessControlConfigurations { get; set; }


        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; private set; }
    }
}
