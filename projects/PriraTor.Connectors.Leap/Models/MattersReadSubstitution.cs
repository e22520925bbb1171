/*
 * Read shape of the substitution strings for client, other side, the other side's solicitor and
 * insurer, each under a camelCase key.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersReadSubstitution
    {
        #region Nullable Properties

        /// <summary>
        /// Named _Client in C#; the DataMember Name keeps the wire key as client.
        /// </summary>
        [DataMember(Name = "client", EmitDefaultValue = false)]
        public string _Client { get; set; }
        
        [DataMember(Name = "otherSide", EmitDefaultValue = false)]
        public string OtherSide { get; set; }
        
        [DataMember(Name = "otherSideSolicitor", EmitDefaultValue = false)]
        public string OtherSideSolicitor { get; set; }
        
        [DataMember(Name = "otherSideInsurer", EmitDefaultValue = false)]
        public string OtherSideInsurer { get; set; }
        
        #endregion
    }
}
