/*
 * Data contract for a host application: its integer ID, its name, and the companies under it as an
 * array.
 */
using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    [DataContract]
    public class HostApplication
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Company[] Companies { get; set; }
    }
}
