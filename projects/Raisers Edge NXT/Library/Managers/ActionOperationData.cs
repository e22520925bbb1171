/*
 * Carries an action's field values plus custom field operations that ActionManager runs after it
 * creates or edits the action.
 */
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	[Obfuscation(Exclude = true)]
	class ActionOperationData : OperationData<ActionFields>
	{
		/// <summary>
		/// Get-only and initialised empty, so the list is never null and callers add to it in
		/// place.
		/// </summary>
		public List<CustomFieldOperationData> CustomFields { get; } = new List<CustomFieldOperationData>();
	}
}
