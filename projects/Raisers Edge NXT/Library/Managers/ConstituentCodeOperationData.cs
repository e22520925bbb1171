/*
 * Holds constituent code field values for ConstituentCodeManager, keyed by ConstituentCodeFields,
 * with no extra options.
 */
using Microsoft.Extensions.Logging;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	[Obfuscation(Exclude = true)]
	class ConstituentCodeOperationData : OperationData<ConstituentCodeFields>
	{
	}
}
