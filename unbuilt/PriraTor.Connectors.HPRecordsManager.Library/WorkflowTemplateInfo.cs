/*
 * Data-contract implementation of IWorkflowTemplateInfo whose Uri and Name are both publicly
 * settable, with only an empty constructor.
 */
using System;
using System.Runtime.Serialization;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[DataContract]
	public class WorkflowTemplateInfo : IWorkflowTemplateInfo
	{
		#region Constructors

		public WorkflowTemplateInfo()
		{
		}

		#endregion

		public int Uri { get; set; }
		public string Name { get; set; }
	}
}
