/*
 * Copies a workflow template's name and Uri into a serializable data contract object.
 */
using Interop.TRIMSDK;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    [DataContract]
    public class WorkflowTemplateInfo : IWorkflowTemplateInfo
    {
        internal static WorkflowTemplateInfo FromWorkflowTemplate(IWorkflowTemplate template)
        {
            // A null template maps to null rather than to an empty info object.
            if (template == null) return null;

            // If the template's Uri does not fit in an Int32, Convert.ToInt32 throws.
            var info =
                new WorkflowTemplateInfo()
                    {
                        Name = template.Name,
                        Uri = Convert.ToInt32(template.Uri)
                    };
            return info;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Uri { get; set; }
    }
}
