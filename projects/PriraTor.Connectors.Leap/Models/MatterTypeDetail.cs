/*
 * Describes one matter type by id, name and state, all plain strings under PascalCase keys, with
 * null values dropped on output.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterTypeDetail
    {
        #region Nullable Properties

        /// <summary>
        /// MatterTypeId is a string, the same form as the matterTypeId member on the matter models.
        /// </summary>
        [DataMember(Name = "MatterTypeId", EmitDefaultValue = false)]
        public string MatterTypeId { get; set; }

        [DataMember(Name = "MatterTypeName", EmitDefaultValue = false)]
        public string MatterTypeName { get; set; }

        [DataMember(Name = "State", EmitDefaultValue = false)]
        public string State { get; set; }

        #endregion
    }
}
