/*
 * Adds and finds the aliases of one constituent, mapping AliasFields keys to the Alias properties
 * Id, Name and Type. Add sets the constituent id, applies the field values and returns an Alias
 * holding only the new id. Find lists the constituent's aliases and lets FindMatchIn pick one.
 * Update and Delete always throw NotSupportedException.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	using Alias = SkyApi.Constituent.Models.Alias;

	[Obfuscation(Exclude = true)]
	class AliasManager : ManagerBase<Alias, AliasOperationData, AliasFields>
	{
		private readonly string _constituentId;

		public AliasManager(ILogger logger,
							ConstituentClient client,
							string constituent_id) : base(logger, client)
		{
			_constituentId = constituent_id;
		}

		protected override void RegisterFieldMappings(Dictionary<AliasFields, string> field_mappings)
		{
			field_mappings.Add(AliasFields.Id, "Id");
			field_mappings.Add(AliasFields.Name, "Name");
			field_mappings.Add(AliasFields.Type, "Type");
		}

		public override Alias Add(AliasOperationData operation)
		{
			var item = new Alias();

			item.ConstituentId = _constituentId;
			UpdateFields(item, operation.FieldValues);

			Logger.LogInformation("Adding alias");
			var response = client.AliasCreateAsync(item).Result;
			return new Alias { Id = response.Id };
		}

		public override Alias Find(Dictionary<AliasFields, object> search_fields)
		{
			Logger.LogInformation("Searching for alias");
			var matches = client.AliaslistSingleconstituentAsync(_constituentId).Result;
			return FindMatchIn(matches.Value, search_fields);
		}

		public override void Update(Alias item,
									AliasOperationData operation)
		{
			// Any update request on an alias ends here with an exception and no API call.
			throw new NotSupportedException("Update operation is not supported on constituent alias");
		}

		public override void Delete(Alias item)
		{
			// Delete likewise throws without contacting the API.
			throw new NotSupportedException("Delete operation is not supported on constituent alias");
		}
	}
}
