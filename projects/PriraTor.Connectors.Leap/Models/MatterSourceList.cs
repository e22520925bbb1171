using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// MatterSourceList
    /// </summary>
    [DataContract]
    public class MatterSourceList
    {
        /// <summary>
        /// Gets or Sets MatterGUID
        /// </summary>
        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }
    }
}
