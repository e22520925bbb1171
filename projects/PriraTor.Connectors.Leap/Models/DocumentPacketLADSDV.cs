using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Complete document packet properties. This is only versioned if itself, or any of its children is updated.
    /// </summary>
    [DataContract]
    public class DocumentPacketLADSDV
    {
        /// <summary>
        /// Gets or Sets PacketNumber
        /// </summary>
        [DataMember(Name = "PacketNumber", EmitDefaultValue = false)]
        public string PacketNumber { get; set; }

        /// <summary>
        /// Gets or Sets PacketLocation
        /// </summary>
        [DataMember(Name = "PacketLocation", EmitDefaultValue = false)]
        public string PacketLocation { get; set; }

        /// <summary>
        /// Gets or Sets PacketId
        /// </summary>
        [DataMember(Name = "PacketId", EmitDefaultValue = false)]
        public Guid? PacketId { get; set; }

        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets CardId
        /// </summary>
        [DataMember(Name = "CardId", EmitDefaultValue = false)]
        public Guid? CardId { get; set; }

        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }

        /// <summary>
        /// Gets or Sets MatterNo
        /// </summary>
        [DataMember(Name = "MatterNo", EmitDefaultValue = false)]
        public string MatterNo { get; set; }

        /// <summary>
        /// Gets or Sets ClientShortName
        /// </summary>
        [DataMember(Name = "ClientShortName", EmitDefaultValue = false)]
        public string ClientShortName { get; set; }

        /// <summary>
        /// Gets or Sets RowVersion
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
    }
}
