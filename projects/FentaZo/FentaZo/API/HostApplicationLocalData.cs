using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    /// <summary>The host application record (transaction) a document belongs to, by its parent id, with its field values.</summary>
    [DataContract]
    public class HostApplicationLocalData
    {
        [DataMember]
        public string ParentID { get; set; }

        [DataMember]
        public DocumentMetaData[] DocumentMetaDatas { get; set; }
    }
}
