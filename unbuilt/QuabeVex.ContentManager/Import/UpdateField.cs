/*
 * Serializable description of one record field to set after an import succeeds or fails.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
    [DataContract]
    public class UpdateField
    {
        [DataMember(Order = 1)]
        public string Name { get; set; }

        [DataMember(Order = 2)]
        public FieldDataTypes DataType { get; set; }

        /// <summary>
        /// For date and numeric DataTypes, empty text clears the field and unparseable text skips
        /// it.
        /// </summary>
        [DataMember(Order = 3)]
        public string Value { get; set; }
    }
}
