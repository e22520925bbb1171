/*
 * Title settings for a matter write: client and other strings plus default, prefix and suffix
 * flags for each side, mirroring MattersReadTitle. The flags are Nullable<bool>, so an unset flag
 * is omitted while an explicit false is sent.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteTitle
    {
        #region Nullable Properties

        /// <summary>
        /// _Client serializes under the key client.
        /// </summary>
        [DataMember(Name = "client", EmitDefaultValue = false)]
        public string _Client { get; set; }

        [DataMember(Name = "other", EmitDefaultValue = false)]
        public string Other { get; set; }

        /// <summary>
        /// Example: ClientDefault = false emits clientDefault as false; null emits nothing.
        /// </summary>
        [DataMember(Name = "clientDefault", EmitDefaultValue = false)]
        public Nullable<bool> ClientDefault { get; set; }

        [DataMember(Name = "clientPrefix", EmitDefaultValue = false)]
        public Nullable<bool> ClientPrefix { get; set; }

        [DataMember(Name = "clientSuffix", EmitDefaultValue = false)]
        public Nullable<bool> ClientSuffix { get; set; }

        [DataMember(Name = "otherDefault", EmitDefaultValue = false)]
        public Nullable<bool> OtherDefault { get; set; }

        [DataMember(Name = "otherPrefix", EmitDefaultValue = false)]
        public Nullable<bool> OtherPrefix { get; set; }

        [DataMember(Name = "otherSuffix", EmitDefaultValue = false)]
        public Nullable<bool> OtherSuffix { get; set; }
        #endregion
    }
}
