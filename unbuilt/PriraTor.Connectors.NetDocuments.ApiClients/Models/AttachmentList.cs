/*
 * Wraps a list of DocumentAttachment entries under the JSON key "Attachments".
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Attachments is null, not empty, when the key is missing, because nothing here creates the
    /// list.
    /// </summary>
    [DataContract]
    public class AttachmentList {
        
        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name="Attachments", EmitDefaultValue=false)]
        public List<DocumentAttachment> Attachments { get; set; }
    }
}
