/*
 * Holds address field values plus two flags for AddressManager: ClearAllFields starts an update
 * from a blank address, and CopyFromPreferredAddress overlays the preferred address first.
 */
using Microsoft.Extensions.Logging;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	[Obfuscation(Exclude = true)]
	class AddressOperationData : OperationData<AddressFields>
	{
		public bool ClearAllFields { get; set; }
		public bool CopyFromPreferredAddress { get; set; }
	}
}
