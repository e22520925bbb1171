/*
 * Data contract for a company: its integer ID and its CompanyName.
 */
using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    [DataContract]
    public class Company
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string CompanyName { get; set; }
    }
}
