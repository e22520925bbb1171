using System.Collections.Generic;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// The reply to a CommandRequest. Results is null, not empty, when the service sends no
    /// "Results" key, so readers must check for null first.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class CommandResponse
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Results
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Results", EmitDefaultValue = false)]
        public List<CommandResult> Results { get; set; }
    }
}
