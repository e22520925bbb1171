using System.Collections.Generic;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// A batch of commands sent together under one Id. A null Commands list is omitted from the
    /// JSON rather than sent as an empty array.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class CommandRequest
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }


        /// <summary>
        /// Gets or Sets Commands
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Commands", EmitDefaultValue = false)]
        public List<Command> Commands { get; set; }
    }
}
