/*
 * Holds two lists, matter statuses and matter types, under PascalCase keys; a null list is left
 * out when serializing, and a missing key leaves the list null when reading.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterStatusAndType
    {
        #region Nullable Properties

        [DataMember(Name = "MatterStatuses", EmitDefaultValue = false)]
        public List<MatterStatusDetail> MatterStatuses { get; set; }
        
        [DataMember(Name = "MatterTypes", EmitDefaultValue = false)]
        public List<MatterTypeDetail> MatterTypes { get; set; }
        #endregion
    }
}
