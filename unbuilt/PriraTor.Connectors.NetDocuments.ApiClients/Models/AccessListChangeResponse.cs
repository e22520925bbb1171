/*
 * Carries a batch result as two JSON lists: "Success" holds DocumentModel entries and "Errors"
 * holds ErrorModel entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// With EmitDefaultValue false, a null list is left out when written, so a reader sees a
    /// missing key instead of null.
    /// </summary>
    [DataContract]
    public class AccessListChangeResponse {
        
        /// <summary>
        /// Gets or Sets Success
        /// </summary>
        [DataMember(Name="Success", EmitDefaultValue=false)]
        public List<DocumentModel> Success { get; set; }
        
        /// <summary>
        /// Gets or Sets Errors
        /// </summary>
        [DataMember(Name="Errors", EmitDefaultValue=false)]
        public List<ErrorModel> Errors { get; set; }
    }
}
