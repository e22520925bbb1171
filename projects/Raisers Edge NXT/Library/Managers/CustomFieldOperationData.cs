/*
 * Holds custom field values keyed by CustomFieldFields; ActionOperationData keeps a list of these
 * for ActionCustomFieldManager to run.
 */
using Microsoft.Extensions.Logging;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	using CustomField = SkyApi.Constituent.Models.CustomField;

	[Obfuscation(Exclude = true)]
	class CustomFieldOperationData : OperationData<CustomFieldFields>
	{
	}
}
