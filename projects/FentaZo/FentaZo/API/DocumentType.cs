/*
 * Data contract for a document type: its ID, its name, an OutputSetting string, and a
 * TransactionType_ID that links it to a transaction type.
 */
using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    [DataContract]
    public class DocumentType
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string OutputSetting { get; set; }

        [DataMember]
        public int TransactionType_ID { get; set; }
    }
}
