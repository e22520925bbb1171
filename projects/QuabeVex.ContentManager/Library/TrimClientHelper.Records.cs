using System.Linq;
using IXVEVO.GARROLOR.ServiceModel;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
	internal partial class TrimClientHelper
	{
		/// <summary>
		/// The record with that Uri or number, with its check-out state; throws when none matches.
		/// </summary>
		public static Record GetRecordUriAndCheckoutInfo(TrimClientHelper client, string uri_or_number)
		{
			var properties = new[] { PropertyIds.Uri, PropertyIds.RecordIsCheckedOut, PropertyIds.RecordCheckedOutTo };
			return client.GetRecordAsync(uri_or_number, properties).GetAwaiter().GetResult().Results.First();
		}
	}
}
