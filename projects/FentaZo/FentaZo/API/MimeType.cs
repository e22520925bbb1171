/*
 * Data contract that pairs a MIME type's integer ID with its name.
 */
using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    [DataContract]
    public class MimeType
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
