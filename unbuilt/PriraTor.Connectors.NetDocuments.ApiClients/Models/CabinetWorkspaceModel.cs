/*
 * Data contract that maps a serialized list named standardList onto the Workspaces property as
 * DocumentVersion entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Binding uses the DataMember name standardList rather than the property name, and a null list
    /// is omitted.
    /// </summary>
    [DataContract]
    public class CabinetWorkspaceModel
    {
        /// <summary>
        /// Gets or Sets Workspaces
        /// </summary>
        [DataMember(Name = "standardList", EmitDefaultValue = false)]
        public List<DocumentVersion> Workspaces { get; set; }
    }
}
