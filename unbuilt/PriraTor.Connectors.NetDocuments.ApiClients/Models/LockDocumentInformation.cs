/*
 * Describes a lock as a comment, an optional timestamp, a user identifier kept as a plain string,
 * and a name.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class LockDocumentInformation
    {
        [DataMember(Name="Comment", EmitDefaultValue=false)]
        public string Comment { get; set; }
        /// <summary>
        /// Nullable, so a missing timestamp reads back as null rather than DateTime.MinValue.
        /// </summary>
        [DataMember(Name="When", EmitDefaultValue=false)]
        public DateTime? When { get; set; }
        [DataMember(Name="UserGuid", EmitDefaultValue=false)]
        public string UserGuid { get; set; }
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
    }
}
