/*
 * Substitution strings for a matter write under client, otherSide, otherSideSolicitor and
 * otherSideInsurer, the same keys as MattersReadSubstitution; null members are not serialized.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteSubstitution
    {
        #region Nullable Properties

        /// <summary>
        /// C# name _Client, wire key client.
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
