using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>A field of an upload: its name, value and the type the user chose for it.</summary>
    [DataContract]
    public class UploadFieldInfo
    {
        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string SelectedType { get; set; }

        [DataMember]
        public bool isIgnored { get; set; }

        [DataMember]
        public bool isUserCustom { get; set; }
    }
}
