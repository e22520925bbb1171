/*
 * Pairs the chosen SecurityLevelInfo list with a DialogResult flag. The list is null until
 * assigned.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[ServiceKnownType(typeof(SecurityLevelInfo))]
	public class SecurityLevelResult
	{
		public List<SecurityLevelInfo> SelectedSecurityLevels { get; set; }
		public bool DialogResult { get; set; }
	}
}
