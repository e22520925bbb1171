/*
 * Wraps a search result whose JSON array named customList is read into Workspaces; if that array
 * is absent, Workspaces stays null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class WorkspaceSearchModel
    {
        /// <summary>
        /// Gets or Sets CustomList
        /// </summary>
        [DataMember(Name = "customList", EmitDefaultValue = false)]
        public List<WorkspaceModel> Workspaces { get; set; }
    }
}
