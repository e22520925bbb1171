using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A container for the results of a matter search
    /// </summary>
    [DataContract]
    public class MatterListResponseNew
    {
        /// <summary>
        /// Gets the matter search results
        /// </summary>
        /// <value>Gets the matter search results</value>
        [DataMember(Name = "matterList", EmitDefaultValue = false)]
        public List<MatterListItemWithRowVersion> MatterList { get; set; }

        /// <summary>
        /// Gets the row version of the last result item in the result set
        /// </summary>
        /// <value>Gets the row version of the last result item in the result set</value>
        [DataMember(Name = "lastRowVersion", EmitDefaultValue = false)]
        public long? LastRowVersion { get; set; }
    }
}
