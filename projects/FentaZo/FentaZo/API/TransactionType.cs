using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    /// <summary>A transaction type; XMLSchema is the XML Schema of its record, one xs:element a field.</summary>
    [DataContract]
    public class TransactionType
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string XMLSchema { get; set; }
    }
}
