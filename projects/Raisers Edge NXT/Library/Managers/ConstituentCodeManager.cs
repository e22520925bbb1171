/*
 * Manages the constituent codes of one constituent in the same way as the other managers.
 * ConstituentCodeFields keys map to Id, Description, Start and End. Add sets the constituent id
 * before applying values and returns only the new id, while Find matches within that constituent's
 * code list. Update and Delete call the edit and delete endpoints by the item's Id, and every API
 * call blocks until it is done.
 */
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	[Obfuscation(Exclude = true)]
	class ConstituentCodeManager : ManagerBase<ConstituentCode, ConstituentCodeOperationData, ConstituentCodeFields>
	{
		private readonly string _constituentId;

		public ConstituentCodeManager(ILogger logger,
									  ConstituentClient client,
									  string constituent_id) : base(logger, client)
		{
			_constituentId = constituent_id;
		}

		protected override void RegisterFieldMappings(Dictionary<ConstituentCodeFields, string> field_mappings)
		{
			field_mappings.Add(ConstituentCodeFields.Id, "Id");
			field_mappings.Add(ConstituentCodeFields.Description, "Description");
			field_mappings.Add(ConstituentCodeFields.Start, "Start");
			field_mappings.Add(ConstituentCodeFields.End, "End");
		}

		public override ConstituentCode Add(ConstituentCodeOperationData operation)
		{
			var item = new ConstituentCode();

			item.ConstituentId = _constituentId;
			UpdateFields(item, operation.FieldValues);

			Logger.LogInformation("Adding constituent code");
			var response = client.ConstituentcodeCreateAsync(item).Result;
			return new ConstituentCode { Id = response.Id };
		}

		public override ConstituentCode Find(Dictionary<ConstituentCodeFields, object> search_fields)
		{
			Logger.LogInformation("Searching for constituent code");
			var matches = client.ConstituentcodelistSingleconstituentAsync(_constituentId).Result;
			// Only this constituent's codes are considered.
			return FindMatchIn(matches.Value, search_fields);
		}

		public override void Update(ConstituentCode item,
									ConstituentCodeOperationData operation)
		{
			Logger.LogInformation("Updating constituent code");
			// The item is changed in place before it is sent, so the caller's object holds the new
			// values even if the edit call fails.
			UpdateFields(item, operation.FieldValues);
			client.ConstituentcodeEditAsync(item.Id, item).GetAwaiter().GetResult();
		}

		public override void Delete(ConstituentCode item)
		{
			Logger.LogInformation("Deleting constituent code");
			// The delete is keyed on item.Id alone.
			client.ConstituentcodeDeleteAsync(item.Id).GetAwaiter().GetResult();
		}
	}
}
