using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace  PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// List of search criteria to be used to perform advanced card search. Multiple values will be combined using AND logic
    /// </summary>
    [DataContract]
    public class AdvancedCardSearchQuery {
        /// <summary>
        /// Gets or Sets SearchTerms
        /// </summary>
        [DataMember(Name="SearchTerms", EmitDefaultValue=false)]
        public List<AdvancedCardSearch> SearchTerms { get; set; }

    }
}
