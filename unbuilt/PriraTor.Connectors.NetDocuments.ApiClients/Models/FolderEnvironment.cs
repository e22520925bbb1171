using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Defines FolderEnvironment
    /// </summary>
    [DataContract]
    public class FolderEnvironment
    {
        /// <summary>
        /// FolderNameLength
        /// </summary>
        [DataMember(Name = "FolderNameLength", EmitDefaultValue = false)]
        public int? FolderNameLength { get; set; }

        /// <summary>
        /// FolderNameProhibitedCharacters
        /// </summary>
        [DataMember(Name = "FolderNameProhibitedCharacters", EmitDefaultValue = false)]
        public List<string> FolderNameProhibitedCharacters { get; set; }

        /// <summary>
        /// SubfolderLimit
        /// </summary>
        [DataMember(Name = "SubfolderLimit", EmitDefaultValue = false)]
        public int? SubfolderLimit { get; set; }
    }
}
