/*
 * Manages the custom fields attached to one action, whose id is fixed at construction. It fills in
 * ManagerBase by mapping CustomFieldFields keys to CustomField property names and by routing add,
 * find, update and delete to ConstituentClient's action custom field calls, each waited on
 * synchronously. ActionManager creates one of these after it creates or edits an action, and runs
 * ExecuteAll over that operation's custom fields.
 */
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	using CustomField = SkyApi.Constituent.Models.CustomField;

	[Obfuscation(Exclude = true)]
	class ActionCustomFieldManager : ManagerBase<CustomField, CustomFieldOperationData, CustomFieldFields>
	{
		private readonly string _actionId;

		public ActionCustomFieldManager(ILogger logger,
									    ConstituentClient client,
									    string action_id)
			: base(logger, client)
		{
			_actionId = action_id;
		}

		protected override void RegisterFieldMappings(Dictionary<CustomFieldFields, string> field_mappings)
		{
			field_mappings.Add(CustomFieldFields.Id, "Id");
			field_mappings.Add(CustomFieldFields.Category, "Category");
			// The Comments key is paired with the name "Comment", not "Comments".
			field_mappings.Add(CustomFieldFields.Comments, "Comment");
			field_mappings.Add(CustomFieldFields.Date, "Date");
			field_mappings.Add(CustomFieldFields.Value, "Value");
		}

		public override CustomField Add(CustomFieldOperationData operation)
		{
			var item = new CustomField();

			// ParentId links the new field to the action before the field values are applied.
			item.ParentId = _actionId;
			UpdateFields(item, operation.FieldValues);

			Logger.LogInformation("Adding custom field");
			var response = client.ActioncustomfieldCreateAsync(item).Result;
			// Callers get back a CustomField holding only the Id from the create response.
			return new CustomField { Id = response.Id };
		}

		public override CustomField Find(Dictionary<CustomFieldFields, object> search_fields)
		{
			Logger.LogInformation("Searching for custom field");
			var matches = client.ActioncustomfieldlistSingleactionAsync(_actionId).Result;
			// Lists every custom field on the action and lets FindMatchIn pick the one that fits
			// search_fields.
			return FindMatchIn(matches.Value, search_fields);
		}

		public override void Update(CustomField item,
									CustomFieldOperationData operation)
		{
			Logger.LogInformation("Updating custom field " + item.Id);
			UpdateFields(item, operation.FieldValues);
			client.ActioncustomfieldEditAsync(item.Id, item).GetAwaiter().GetResult();
		}

		public override void Delete(CustomField item)
		{
			Logger.LogInformation("Deleting custom field " + item.Id);
			client.ActioncustomfieldDeleteAsync(item.Id).GetAwaiter().GetResult();
		}
	}
}
