/*
 * Data contract carrying a version number, identifier, size and modified time, each serialized
 * under a name matching its property.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class RollbackInformation
    {
        /// <summary>
        /// Nullable, so an unset value stays null and is omitted rather than written as zero.
        /// </summary>
        [DataMember(Name = "Version", EmitDefaultValue = false)]
        public Int32? Version { get; set; }

        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "Size", EmitDefaultValue = false)]
        public Int32? Size { get; set; }

        [DataMember(Name = "Modified", EmitDefaultValue = false)]
        public DateTime? Modified { get; set; }
    }
}
