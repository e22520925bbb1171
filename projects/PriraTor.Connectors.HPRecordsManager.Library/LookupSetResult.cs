/*
 * Pairs the selected LookupSetInfo list with a DialogResult flag. The empty constructor leaves the
 * list null.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[ServiceKnownType(typeof(LookupSetInfo))]
	public class LookupSetResult
	{
		public List<LookupSetInfo> SelectedLookupSetInfo { get; set; }
		public bool DialogResult { get; set; }

		#region Constructors

		public LookupSetResult()
		{
		}

		#endregion
	}
}
