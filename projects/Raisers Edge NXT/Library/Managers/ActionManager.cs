/*
 * Creates, finds, edits and deletes the actions of one constituent whose id is fixed at
 * construction. Field values arrive keyed by ActionFields and are applied through the property
 * names registered here. Add and Update also pass the action's custom field operations on to a new
 * ActionCustomFieldManager, using either the id from the create response or the edited item's id.
 * Every API call blocks until it completes.
 */
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	using Action = SkyApi.Constituent.Models.Action;

	[Obfuscation(Exclude = true)]
	class ActionManager : ManagerBase<Action, ActionOperationData, ActionFields>
	{
		private readonly string _constituentId;

		public ActionManager(ILogger logger,
							 ConstituentClient client,
							 string constituent_id) : base(logger, client)
		{
			_constituentId = constituent_id;
		}

		protected override void RegisterFieldMappings(Dictionary<ActionFields, string> field_mappings)
		{
			field_mappings.Add(ActionFields.Id, "Id");
			field_mappings.Add(ActionFields.Category, "Category");
			field_mappings.Add(ActionFields.Completed, "Completed");
			field_mappings.Add(ActionFields.CompletedDate, "CompletedDate");
			field_mappings.Add(ActionFields.Date, "Date");
			field_mappings.Add(ActionFields.Description, "Description");
			field_mappings.Add(ActionFields.Direction, "Direction");
			field_mappings.Add(ActionFields.EndTime, "EndTime");
			field_mappings.Add(ActionFields.Fundraisers, "Fundraisers");
			field_mappings.Add(ActionFields.Location, "Location");
			field_mappings.Add(ActionFields.OpportunityId, "OpportunityId");
			field_mappings.Add(ActionFields.Outcome, "Outcome");
			field_mappings.Add(ActionFields.Priority, "Priority");
			field_mappings.Add(ActionFields.StartTime, "StartTime");
			field_mappings.Add(ActionFields.Status, "Status");
			field_mappings.Add(ActionFields.Summary, "Summary");
			field_mappings.Add(ActionFields.Type, "Type");
		}

		public override Action Add(ActionOperationData operation)
		{
			var item = new Action();

			// ConstituentId ties the new action to this manager's constituent.
			item.ConstituentId = _constituentId;
			UpdateFields(item, operation.FieldValues);

			Logger.LogInformation("Adding action");
			var response = client.ActionCreateAsync(item).Result;

			// Custom fields need the new action's id as their parent, so they can only be handled
			// after ActionCreateAsync returns.
			if (operation.CustomFields.Any())
			{
				var customFieldManager = new ActionCustomFieldManager(Logger, client, response.Id);
				customFieldManager.ExecuteAll(operation.CustomFields);
			}

			// Callers receive an Action carrying only the new Id.
			return new Action { Id = response.Id };
		}

		public override Action Find(Dictionary<ActionFields, object> search_fields)
		{
			Logger.LogInformation("Searching for action");
			// The search covers only this constituent's actions, and FindMatchIn picks the match.
			var matches = client.ActionlistSingleconstituentAsync(_constituentId).Result;
			return FindMatchIn(matches.Value, search_fields);
		}

		public override void Update(Action item,
									ActionOperationData operation)
		{
			Logger.LogInformation("Updating action");
			UpdateFields(item, operation.FieldValues);
			// The edit is sent before the custom fields are handled, so if it throws, no custom
			// field changes are made.
			client.ActionEditMethodAsync(item.Id, item).GetAwaiter().GetResult();

			// An empty CustomFields list skips creating the nested manager.
			if (operation.CustomFields.Any())
			{
				var customFieldManager = new ActionCustomFieldManager(Logger, client, item.Id);
				customFieldManager.ExecuteAll(operation.CustomFields);
			}
		}

		public override void Delete(Action item)
		{
			Logger.LogInformation("Deleting action " + item.Id);
			client.ActionDeleteAsync(item.Id).GetAwaiter().GetResult();
		}
	}
}
