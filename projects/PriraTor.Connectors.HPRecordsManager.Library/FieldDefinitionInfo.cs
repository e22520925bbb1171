using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>A user field of a record type: name, type, length and lookup set.</summary>
    [DataContract]
    public class FieldDefinitionInfo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public UserFieldTypes FieldType { get; set; }

        [DataMember]
        public int Length { get; set; }

        [DataMember]
        public string LookupSet { get; set; }
    }
}
