using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Counts bucketed by age: week, month, half, year, more and never. Each bucket is nullable, so
    /// a missing bucket reads as null rather than zero, and callers summing them must treat null
    /// explicitly.
    /// </summary>
    [DataContract]
    public class Aging {
        
        /// <summary>
        /// Gets or Sets Week
        /// </summary>
        [DataMember(Name="Week", EmitDefaultValue=false)]
        public int? Week { get; set; }
        
        /// <summary>
        /// Gets or Sets Month
        /// </summary>
        [DataMember(Name="Month", EmitDefaultValue=false)]
        public int? Month { get; set; }
        
        /// <summary>
        /// Gets or Sets Half
        /// </summary>
        [DataMember(Name="Half", EmitDefaultValue=false)]
        public int? Half { get; set; }
        
        /// <summary>
        /// Gets or Sets Year
        /// </summary>
        [DataMember(Name="Year", EmitDefaultValue=false)]
        public int? Year { get; set; }
        
        /// <summary>
        /// Gets or Sets More
        /// </summary>
        [DataMember(Name="More", EmitDefaultValue=false)]
        public int? More { get; set; }
        
        /// <summary>
        /// Gets or Sets Never
        /// </summary>
        [DataMember(Name="Never", EmitDefaultValue=false)]
        public int? Never { get; set; }
    }
}
