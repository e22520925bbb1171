using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// WorkspaceAttribute
    /// </summary>
    [DataContract]
    public class WorkspaceAttribute
    {
        /// <summary>
        /// The ID of the environment this workspace attribute applies to.
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int? Id { get; set; }


        /// <summary>
        /// The name of this workspace attribute.
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
