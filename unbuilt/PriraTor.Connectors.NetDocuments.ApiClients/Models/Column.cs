using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// A home page column. Number is nullable, and Sections is null rather than empty when the key
    /// is missing.
    /// </summary>
    [DataContract]
    public class Column
    {
        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name = "Number", EmitDefaultValue = false)]
        public int? Number { get; set; }

        /// <summary>
        /// Gets or Sets Sections
        /// </summary>
        [DataMember(Name = "Sections", EmitDefaultValue = false)]
        public List<HomeSection> Sections { get; set; }
    }
}
