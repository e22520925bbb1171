/*
 * Read shape of a matter's title: two strings, client and other, plus default, prefix and suffix
 * flags for each side. The flags are Nullable<bool>, so an absent key reads as null rather than
 * false.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersReadTitle
    {
        #region Nullable Properties

        /// <summary>
        /// The C# name _Client maps to the wire key client through DataMember.
        /// </summary>
        [DataMember(Name = "client", EmitDefaultValue = false)]
        public string _Client { get; set; }
        
        [DataMember(Name = "other", EmitDefaultValue = false)]
        public string Other { get; set; }
        
        /// <summary>
        /// Null here means the key was not sent; false means it was sent as false.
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
