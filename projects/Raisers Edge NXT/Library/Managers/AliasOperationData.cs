/*
 * Holds alias field values for AliasManager and adds nothing beyond the AliasFields key type.
 */
using Microsoft.Extensions.Logging;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	[Obfuscation(Exclude = true)]
	class AliasOperationData : OperationData<AliasFields>
	{
	}
}
