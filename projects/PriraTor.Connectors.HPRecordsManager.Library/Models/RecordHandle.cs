/*
 * Identifies a record either by its number or by its Uri. Each constructor fills exactly one of
 * them and leaves the other unset, and the parameterless one leaves both unset.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library.Models
{
    [DataContract]
    public class RecordHandle
    {
        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public int? Uri { get; set; }

        public RecordHandle() { }

        public RecordHandle(string number)
        {
            this.Number = number;
        }

        public RecordHandle(int uri)
        {
            this.Uri = uri;
        }
    }
}
