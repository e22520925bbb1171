/*
 * Pairs the chosen SecurityCaveatInfo list with a DialogResult flag. The list stays null until
 * assigned.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[ServiceKnownType(typeof(SecurityCaveatInfo))]
	public class SecurityCaveatResult
	{
		public List<SecurityCaveatInfo> SelectedSecurityCaveats { get; set; }
		public bool DialogResult { get; set; }
	}
}
