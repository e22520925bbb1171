/*
 * Read-only view of a workflow template, exposing its Name and integer Uri.
 */
using System;
using PriraTor.Connectors.HPRecordsManager.Library;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	public interface IWorkflowTemplateInfo
	{
		string Name { get; }
		int Uri { get; }
	}
}
