/*
 * Pairs the chosen WorkflowTemplateInfo list with a DialogResult flag. The list stays null until
 * it is assigned.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[ServiceKnownType(typeof(SecurityLevelInfo))]
	public class WorkflowTemplateResult
	{
		public List<WorkflowTemplateInfo> SelectedWorkflowTemplates { get; set; }
		public bool DialogResult { get; set; }
	}
}
