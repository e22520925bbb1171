using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>How a record's notes and OCR text are updated when a document is attached.</summary>
    [DataContract]
    public class ApplyRecordNotesOptions
    {
        [DataMember]
        public string NotesAttribute { get; set; }

        [DataMember]
        public string NotesMessage { get; set; }

        [DataMember]
        public bool UseOcrFile { get; set; }

        [DataMember]
        public bool AdhocOcrWasPerformed { get; set; }

        [DataMember]
        public string AdhocOcrText { get; set; }

        [DataMember]
        public bool OverWriteOcrText { get; set; }

        [DataMember]
        public bool RemoveCRLF { get; set; }
    }
}
