/*
 * Data contract for a stored document. It holds its long ID, the IDs of its company and document
 * type, its file name, creator and creation time, its own field values, and a
 * HostApplicationLocalData with the values of its host record.
 */
using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    [DataContract]
    public class Document
    {
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public int Company_ID { get; set; }

        [DataMember]
        public int DocumentType_ID { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public System.DateTime CreatedOn { get; set; }

        [DataMember]
        public HostApplicationLocalData HostApplicationLocalData { get; set; }

        [DataMember]
        public DocumentMetaData[] DocumentMetaDatas { get; set; }
    }
}
