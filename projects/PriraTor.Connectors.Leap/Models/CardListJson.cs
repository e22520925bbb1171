using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Contains the list of the card ids (contacts) found from the search
    /// </summary>
    [DataContract]
    public class CardListJson {
        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [DataMember(Name="total", EmitDefaultValue=false)]
        public int? Total { get; set; }

        /// <summary>
        /// The latest rowver of records returned. Used to search for new records created since this rowver.
        /// </summary>
        /// <value>The latest rowver of records returned. Used to search for new records created since this rowver.</value>
        [DataMember(Name="lastRowVer", EmitDefaultValue=false)]
        public long? LastRowVer { get; set; }

        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name="data", EmitDefaultValue=false)]
        public List<CardsReadCardProfile> Data { get; set; }

    }
}
