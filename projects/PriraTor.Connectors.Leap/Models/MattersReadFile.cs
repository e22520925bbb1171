using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Details about the file
    /// </summary>
    [DataContract]
    public class MattersReadFile
    {
        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name = "number", EmitDefaultValue = false)]
        public string Number { get; set; }

        /// <summary>
        /// Gets or Sets OtherRefs
        /// </summary>
        [DataMember(Name = "otherRefs", EmitDefaultValue = false)]
        public string OtherRefs { get; set; }

        /// <summary>
        /// Gets or Sets Location
        /// </summary>
        [DataMember(Name = "location", EmitDefaultValue = false)]
        public string Location { get; set; }
    }
}
