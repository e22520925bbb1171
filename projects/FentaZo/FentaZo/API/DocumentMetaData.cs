using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    /// <summary>One field value; Value keeps its type on the wire (xs:decimal, xs:dateTime, ...).</summary>
    [DataContract]
    public class DocumentMetaData
    {
        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public object Value { get; set; }
    }
}
