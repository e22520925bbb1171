using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A container for the results of a matter search
    /// </summary>
    [DataContract]
    public class MatterListJson
    {
        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name = "data", EmitDefaultValue = false)]
        public List<MatterListEntryJson> Data { get; set; }

        /// <summary>
        /// Gets or Sets LastRowVer
        /// </summary>
        [DataMember(Name = "lastRowVer", EmitDefaultValue = false)]
        public long? LastRowVer { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [DataMember(Name = "total", EmitDefaultValue = false)]
        public int? Total { get; set; }
    }
}
