/*
 * Cost agreement data: whether one is required and when it was received, both nullable so unset
 * values are left out.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteCostAgreement
    {
        #region Nullable Properties

        [DataMember(Name = "required", EmitDefaultValue = false)]
        public Nullable<bool> Required { get; set; }
        [DataMember(Name = "received", EmitDefaultValue = false)]
        public Nullable<DateTime> Received { get; set; }

        #endregion
    }
}
