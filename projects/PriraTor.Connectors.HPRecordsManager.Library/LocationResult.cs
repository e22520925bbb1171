/*
 * Pairs the chosen LocationInfo list with a DialogResult flag. The list is null until it is
 * assigned.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[ServiceKnownType(typeof(LocationInfo))]
	public class LocationResult
	{
		public List<LocationInfo> SelectedLocations { get; set; }
		public bool DialogResult { get; set; }
	}
}
