/*
 * Read-only view of a security level, exposing its Name and integer Uri.
 */
using System;
using PriraTor.Connectors.HPRecordsManager.Library;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	public interface ISecurityLevelInfo
	{
        string Name { get; }
		int Uri { get; }
	}
}
