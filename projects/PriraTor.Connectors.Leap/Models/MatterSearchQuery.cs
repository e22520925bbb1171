using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Paramters to search for a matter
    /// </summary>
    [DataContract]
    public class MatterSearchQuery
    {
        /// <summary>
        /// Gets or Sets SearchTerms
        /// </summary>
        [DataMember(Name = "SearchTerms", EmitDefaultValue = false)]
        public List<MatterSearchTerm> SearchTerms { get; set; }
    }
}
