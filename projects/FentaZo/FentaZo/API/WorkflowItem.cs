/*
 * Data contract for a workflow item: its long ID, the ID of its FentaZoWorkflow, and its field
 * values as DocumentMetaData entries.
 */
using System.Runtime.Serialization;

namespace RenlaRen.FentaZo.API
{
    [DataContract]
    public class WorkflowItem
    {
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public int FentaZoWorkflow_ID { get; set; }

        [DataMember]
        public DocumentMetaData[] DocumentMetaDatas { get; set; }
    }
}
