/*
 * Data contract for a field definition: its name, whether it is required, and its type as a
 * string.
 */
using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    [DataContract]
    public class Field
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool Required { get; set; }

        [DataMember]
        public string Type { get; set; }
    }
}
