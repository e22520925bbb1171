using PriraTor.Connectors.HPRecordsManager.Library;
using System.Reflection;

namespace PriraTor.Connectors.HPRecordsManager.Forms
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class WorkflowStartInfo
    {
        /// <summary>
        /// An explicit parameterless constructor lets instances be created without arguments.
        /// </summary>
        public WorkflowStartInfo()
        {
        }

        /// <summary>
        /// Gets or sets the template.
        /// </summary>
        /// <value>
        /// The template.
        /// </value>
        public IWorkflowTemplateInfo Template { get; set; }

        /// <summary>
        /// Gets the name of the template.
        /// </summary>
        /// <value>
        /// The name of the template.
        /// </value>
        public string TemplateName
        {
            // Returns null rather than throwing while no template has been chosen.
            get { return Template?.Name; }
        }
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the next assignee.
        /// </summary>
        /// <value>
        /// The next assignee.
        /// </value>
        public ILocationInfo NextAssignee { get; set; }

        /// <summary>
        /// Gets the name of the next assignee.
        /// </summary>
        /// <value>
        /// The name of the next assignee.
        /// </value>
        public string NextAssigneeName
        {
            // Uses the assignee's sort name, and gives null while no assignee is set.
            get { return NextAssignee?.SortName; }
        }
    }
}
