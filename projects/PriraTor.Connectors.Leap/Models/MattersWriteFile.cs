/*
 * File reference details for a matter write: number, other references and location, all strings
 * omitted from the payload when null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteFile
    {
        #region Nullable Properties

        [DataMember(Name = "number", EmitDefaultValue = false)]
        public string Number { get; set; }
        [DataMember(Name = "otherRefs", EmitDefaultValue = false)]
        public string OtherRefs { get; set; }
        [DataMember(Name = "location", EmitDefaultValue = false)]
        public string Location { get; set; }

        #endregion
    }
}
