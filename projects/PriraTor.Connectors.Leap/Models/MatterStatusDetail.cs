/*
 * Wraps a single status string under the PascalCase key MatterStatus; a null value is omitted on
 * output.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterStatusDetail
    {
        #region Nullable Properties

        [DataMember(Name = "MatterStatus", EmitDefaultValue = false)]
        public string MatterStatus { get; set; }

        #endregion
    }
}
