/*
 * Names one fee in a batch update by its identifier and row version, each omitted from the payload
 * when null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class FeeUpdateMultipleItemModel
    {
        [DataMember(Name = "FeeGUID", EmitDefaultValue = false)]
        public Guid? FeeGUID { get; set; }
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Int64? RowVersion { get; set; }
    }
}
