using PriraTor.Connectors.HPRecordsManager.Library;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.HPRecordsManager.Forms
{
    /// <summary>
    /// Plain settings holder for the workflow dialog; every property starts unset (null or false),
    /// so readers of it must cope with missing values.
    /// </summary>
    internal class WorkflowFormSettings
    {
        /// <summary>
        /// Position Setting
        /// </summary>
        public ISetting PositionSetting { get; set; }

        /// <summary>
        /// Allow Multiple Dialog Setting
        /// </summary>
        public bool AllowMulti { get; set; }

        /// <summary>
        /// Default Workflow Name Setting
        /// </summary>
        public string DefaultWorkflowName { get; set; }

        /// <summary>
        /// Default Workflow Title Setting
        /// </summary>
        public string DefaultWorkflowTitle { get; set; }

        /// <summary>
        /// Default Workflow Next Assignee Setting
        /// </summary>
        public string DefaultNextAssignee { get; set; }

        /// <summary>
        /// Gets or sets the workflow next assignee search options.
        /// </summary>
        /// <value>
        /// The workflow next assignee search options.
        /// </value>
        public LocationDialogOptions LocationOptions { get; set; }
    }
}
