/*
 * Data contract for a workflow, identified by an integer ID and carrying its DisplayName.
 */
using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    [DataContract]
    public class FentaZoWorkflow
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
    }
}
