using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Group class
    /// </summary>
    [DataContract]
    public class GroupInformation
    {
        /// <summary>
        /// Group identifier
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Group name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Indicates whether the group is external (NetDocuments account is required for a group member to access document vault).
        /// </summary>
        [DataMember(Name = "External", EmitDefaultValue = false)]
        public bool? External { get; set; }

        /// <summary>
        /// Indicates whether group hidden for external users.
        /// </summary>
        [DataMember(Name = "Hidden", EmitDefaultValue = false)]
        public bool? Hidden { get; set; }

        /// <summary>
        /// Indicates whether group hidden for internal users.
        /// </summary>
        [DataMember(Name = "ShowInLists", EmitDefaultValue = false)]
        public bool? ShowInLists { get; set; }

        /// <summary>
        /// Group schema version
        /// </summary>
        [DataMember(Name = "SchemaVersion", EmitDefaultValue = false)]
        public int? SchemaVersion { get; set; }
    }
}
