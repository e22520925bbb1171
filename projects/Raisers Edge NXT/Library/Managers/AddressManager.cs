/*
 * Manages one constituent's addresses, with a separate mode for the preferred address. In that
 * mode, Find returns the supplied preferred address without a query, Add throws, and Update
 * ignores CopyFromPreferredAddress. In the normal mode, addresses are listed for the constituent
 * and matched by FindMatchIn. Update builds a separate Address to send. It starts from a copy of
 * the current record, or from a blank address when ClearAllFields is set. It then overlays the
 * preferred address if asked, and finally applies the operation's field values, so each later step
 * overrides the earlier ones.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
	using Address = SkyApi.Constituent.Models.Address;

	[Obfuscation(Exclude = true)]
	class AddressManager : ManagerBase<Address, AddressOperationData, AddressFields>
	{
		private readonly string _constituentId;
		/// <summary>
		/// Serves as Find's result in preferred mode and as the copy source for
		/// CopyFromPreferredAddress in normal mode.
		/// </summary>
		private readonly Address _preferredAddress;
		private readonly bool _isPreferredAddress;

		public AddressManager(ILogger logger,
							  ConstituentClient client,
							  string constituent_id,
							  Address preferred_address,
							  bool is_preferred_address = false)
			: base(logger, client)
		{
			_constituentId = constituent_id;
			_preferredAddress = preferred_address;
			_isPreferredAddress = is_preferred_address;
		}

		protected override void RegisterFieldMappings(Dictionary<AddressFields, string> field_mappings)
		{
			field_mappings.Add(AddressFields.Id, "Id");
			field_mappings.Add(AddressFields.Inactive, "Inactive");
			field_mappings.Add(AddressFields.AddressLines, "AddressLines");
			field_mappings.Add(AddressFields.City, "City");
			field_mappings.Add(AddressFields.Country, "Country");
			field_mappings.Add(AddressFields.County, "County");
			field_mappings.Add(AddressFields.DoNotMail, "DoNotMail");
			field_mappings.Add(AddressFields.End, "End");
			field_mappings.Add(AddressFields.PostalCode, "PostalCode");
			field_mappings.Add(AddressFields.Preferred, "Preferred");
			field_mappings.Add(AddressFields.SeasonalEnd, "SeasonalEnd");
			field_mappings.Add(AddressFields.SeasonalStart, "SeasonalStart");
			field_mappings.Add(AddressFields.Start, "Start");
			field_mappings.Add(AddressFields.State, "State");
			field_mappings.Add(AddressFields.Suburb, "Suburb");
			field_mappings.Add(AddressFields.Type, "Type");
		}

		public override Address Add(AddressOperationData operation)
		{
			// In preferred mode only the existing preferred address can be acted on, so creating a
			// new one is refused.
			if (_isPreferredAddress)
			{
				throw new NotSupportedException("Add operation is not supported on preferred address");
			}

			var item = new Address();

			item.ConstituentId = _constituentId;

			// Copying runs before UpdateFields, so explicit field values override the copied ones.
			if (operation.CopyFromPreferredAddress)
			{
				Logger.LogInformation("Copying preferred address fields");
				CopyObjectProperties(_preferredAddress, item);
			}

			UpdateFields(item, operation.FieldValues);

			Logger.LogInformation("Adding address");
			var response = client.AddressCreateAsync(item).Result;
			return new Address { Id = response.Id };
		}

		public override Address Find(Dictionary<AddressFields, object> search_fields)
		{
			if (_isPreferredAddress)
			{
				Logger.LogInformation("Found preferred address");
				return _preferredAddress;
			}

			Logger.LogInformation("Searching for address");
			var matches = client.AddresslistSingleconstituentAsync(_constituentId).Result;
			return FindMatchIn(matches.Value, search_fields);
		}

		public override void Update(Address item,
									AddressOperationData operation)
		{
			// Changes are built on preserveData rather than item; item supplies only the starting
			// values and the Id used for the edit.
			var preserveData = new Address();
			CopyObjectProperties(item, preserveData);

			if (operation.ClearAllFields)
			{
				Logger.LogInformation("Clearing address fields");
				// Clearing discards the copy of the current record. For example, ClearAllFields
				// with only City in FieldValues sends an address that has just City set, unless
				// preferred-address fields are copied in next.
				preserveData = new Address();
			}

			// Skipped in preferred mode, where the item being updated already is the preferred
			// address.
			if (!_isPreferredAddress && operation.CopyFromPreferredAddress)
			{
				Logger.LogInformation("Copying preferred address fields");
				CopyObjectProperties(_preferredAddress, preserveData);
			}

			UpdateFields(preserveData, operation.FieldValues);

			Logger.LogInformation("Updating address " + item.Id);
			// The edit targets item.Id even when preserveData was rebuilt from blank.
			client.AddressEditMethodAsync(item.Id, preserveData).GetAwaiter().GetResult();
		}

		public override void Delete(Address item)
		{
			Logger.LogInformation("Deleting address " + item.Id);
			client.AddressDeleteAsync(item.Id).GetAwaiter().GetResult();
		}
	}
}
