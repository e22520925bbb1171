/*
 * Read-only view of a retention schedule: its Name and integer Uri.
 */
using System;
using PriraTor.Connectors.HPRecordsManager.Library;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	public interface IScheduleInfo
	{
		string Name { get; }
		int Uri { get; }
	}
}
