using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.FinancialEdgeNxt.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
	/// <summary>
	/// Provides a service action to browse for a vendor's address.
	/// </summary>
	[ActionDescriptor("BrowseAddresses", "Browse for Address", Description = "Browse for an Vendor's Address.")]
	internal class KfiBrowseAddresses : IKfiBrowse
	{
		#region Emnum & Classes
		private class LookupItem
		{
			public string DisplayValue { get; set; }
			public string HiddenValue { get; set; }
		}

		#endregion Emnum & Classes

		private readonly Connector _connector;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="KfiBrowseAddresses"/> class.
		/// </summary>
		/// <param name="connector">The <see cref="Connector"/> that created the action.</param>
		public KfiBrowseAddresses(Connector connector)
		{
			_connector = connector;
		}

		#endregion Constructors


		#region Settings
		private const string DISPLAY_AS_LIST = "DisplayAsList";
		private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
		private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";
		private const string VENDOR_ID = "VendorId";


		/// <summary>
		/// Sets field settings.
		/// </summary>
		/// <param name="context">The <see cref="IContext"/> for the operation.</param>
		/// <param name="kfi_field_settings"><see cref="ISettings"/> for the field.</param>
		/// <returns></returns>
		public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Display as drop down list", "true", "false", false);
			kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{VendorName}\")");
			kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Hidden Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{VendorId}\")");
			kfi_field_settings.AddTextSetting(VENDOR_ID, "Vendor Id", "Specify the Vendor Id to search for its Addresses");
			kfi_field_settings.SettingBrowsing += OnBrowseKfiFieldSetting;
			return true;
		}

		/// <summary>
		/// Handles the <see cref="ISettings.SettingBrowsing"/> event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="SettingBrowsingEventArgs" /> instance containing the event data.</param>
		private void OnBrowseKfiFieldSetting(object sender, SettingBrowsingEventArgs e)
		{
			try
			{
				var setting_id = (e.CurrentSetting as ISettingBase).Id;

				if ((setting_id == DISPLAY_VALUE_FORMAT) || (setting_id == HIDDEN_VALUE_FORMAT))
				{
					e.Context.LogDebugMessage(LogLevel.Medium, "Getting VendorAddress member names");
					var names = typeof(VendorAddress).GetProperties()
						.Select(member => member.Name);
					var list = names.OrderBy(name => name);

					// The choices come from reflection over VendorAddress, so any new public
					// property appears here without changes to this code.
					if (e.Context.FormTools.ShowChooseFromListForm("Vendor Address Properties",
																   "Select a Property",
																   list,
																   null,
																   true,
																   out IEnumerable<string> selected_names,
																   "",
																   e.Context.OwnerWindow) == ActionResult.Success)
					{
						var selected_values = from name in selected_names
											  select "{" + name + "}";

						// The new tokens are appended to the existing value with "||" between
						// them. Choosing VendorId and Name gives "{VendorId}||{Name}".
						e.NewValue += string.Join("||", selected_values);
					}
					else
						e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				e.Context.LogException(LogLevel.Error, ex);
				e.Context.LogUserErrorMessage("OnBrowseKfiFieldSetting Ex: " + ex.Message);
				e.Cancel = true;
			}
		}

		#endregion Settings


		#region IKfiField

		/// <summary>
		/// Gets a value indicating whether the selected data contains hidden data in addition to the display value.
		/// </summary>
		/// <param name="context">The and <see cref="IContext" />.</param>
		/// <param name="connection_settings">The <see cref="ISettings" /> for the device connection.</param>
		/// <param name="kfi_field_settings">The <see cref="ISettings" /> for the field.</param>
		/// <param name="returns_hidden_data">if set to <c>true</c> if the field returns hidden data.</param>
		/// <returns>ActionResult.Success if returns_hidden_data contains a valid value; Otherwise ActionResult.Failure.</returns>
		public ActionResult FieldReturnsHiddenData(IContext context,
												   ISettings connection_settings,
												   ISettings kfi_field_settings,
												   out bool returns_hidden_data)
		{
			// Hidden data is reported only when a hidden format is set. Otherwise GetFieldValues
			// still fills hidden_values, but every entry is an empty string.
			returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
			return ActionResult.Success;
		}

		/// <summary>
		/// Fills display values and hidden values with a list of values.
		/// </summary>
		/// <param name="context">The and <see cref="IContext" />.</param>
		/// <param name="connection_settings">The <see cref="ISettings" /> for the device connection.</param>
		/// <param name="kfi_field_settings">The <see cref="ISettings" /> for the field.</param>
		/// <param name="display_values">A list of display values for the field.</param>
		/// <param name="hidden_values">A list of hidden values for the field.</param>
		public ActionResult GetFieldValues(IContext context,
										   ISettings connection_settings,
										   ISettings kfi_field_settings,
										   List<string> display_values,
										   List<string> hidden_values)
		{
			try
			{
				context.LogDebugMessage(LogLevel.Medium, $"Getting Address numbers list");
				var text = context.ReplacePlaceholders(kfi_field_settings[VENDOR_ID].Value);
				// The vendor setting may contain placeholders, which are resolved first. The
				// result must be an integer, so a blank or unresolved value fails here before any
				// service call.
				if (!int.TryParse(text, out var vendor_id))
				{
					context.LogDebugMessage(LogLevel.Error, $"{text} is not a valid Vendor Id");
					context.LogUserErrorMessage($"{text} is not a valid Vendor Id");
					return ActionResult.Failure;
				}
				var addresses = GetAddressesListCached(context, connection_settings, vendor_id);

				var lookup_items = GetLookupItemsFromCollection(context,
																addresses,
																kfi_field_settings[DISPLAY_VALUE_FORMAT].Value,
																kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

				PopulateFieldValuesWithLookupItems(display_values, hidden_values, lookup_items);
			}
			catch (Exception ex)
			{
				context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage("GetFieldValues Ex: " + ex.Message);
				return ActionResult.Failure;
			}

			return ActionResult.Success;
		}

		private static void PopulateFieldValuesWithLookupItems(List<string> display_values,
															   List<string> hidden_values,
															   IEnumerable<LookupItem> lookup_items)
		{
			// Both lists are filled from the same ordered sequence, so display_values[i] and
			// hidden_values[i] always describe the same address.
			lookup_items = lookup_items.OrderBy(i => i.DisplayValue, new NaturalComparer());

			display_values.Clear();
			display_values.AddRange(lookup_items.Select(item => item.DisplayValue));

			hidden_values.Clear();
			hidden_values.AddRange(lookup_items.Select(item => item.HiddenValue));
		}

		/// <summary>
		/// Gets the KFI field type associated with this object.
		/// </summary>
		/// <param name="context">The and <see cref="IContext" />.</param>
		/// <param name="connection_settings">The <see cref="ISettings" /> for the device connection.</param>
		/// <param name="kfi_field_settings">The <see cref="ISettings" /> for the field.</param>
		/// <param name="field_type">The <see cref="KfiFieldTypes" /> for the field.</param>
		/// <returns>ActionResult.Success if field_type contains a valid value; Otherwise ActionResult.Failure.</returns>
		public ActionResult GetKfiFieldType(IContext context,
											ISettings connection_settings,
											ISettings kfi_field_settings,
											out KfiFieldTypes field_type)
		{
			// The list mode fills the field from GetFieldValues, and the normal mode uses
			// ShowBrowseDialog.
			field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.ListItems : KfiFieldTypes.Normal;
			return ActionResult.Success;
		}

		/// <summary>
		/// Shows a browse dialog and updates field values with the results.
		/// </summary>
		/// <param name="context">The and <see cref="IContext" />.</param>
		/// <param name="connection_settings">The <see cref="ISettings" /> for the device connection.</param>
		/// <param name="kfi_field_settings">The <see cref="ISettings" /> for the field.</param>
		/// <param name="display_values">A list of display values for the field.</param>
		/// <param name="hidden_values">A list of hidden values for the field.</param>
		public ActionResult ShowBrowseDialog(IContext context,
											 ISettings connection_settings,
											 ISettings kfi_field_settings,
											 List<string> display_values,
											 List<string> hidden_values)
		{
			try
			{
				using (var dlg = new AddressSearch_Form())
				{
					BaseSearch_Form.SearchDelegate search_func = (search_field, filter_value, max_results) =>
					{
						context.LogDebugMessage(LogLevel.Medium, $"Searching Addresses: FilterText='{filter_value}'");
						return SearchAddresses(context, connection_settings, filter_value, max_results);
					};

					if (dlg.ShowDialog<VendorAddress>(context,
															null,
															context.OwnerWindow,
															"Search for Address",
															search_func,
															false,
															null,
															out var selected_item) == System.Windows.Forms.DialogResult.OK)
					{
						// The displayed value.
						display_values.Clear();
						// Both values come from the same selected item, formatted with the field's
						// own display and hidden formats.
						display_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, selected_item));

						// The hidden value.
						hidden_values.Clear();
						hidden_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value, selected_item));
						return ActionResult.Success;
					}
				}
			}
			catch (Exception ex)
			{
				context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
				return ActionResult.Failure;
			}

			// Reached only when the dialog closes without OK, so the field values stay as they
			// were.
			return ActionResult.Cancel;
		}

		#endregion IKfiField

		#region Private Methods

		private IEnumerable<VendorAddress> GetAddressesListCached(IContext context,
																  ISettings connection_settings,
																  int vendor_id)
		{
			try
			{
				using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
				{
					// The key is "Addresses" plus the vendor number, for example "Addresses42".
					// Only the first lookup for a vendor calls the service, and later calls in the
					// same session reuse the cached list until it is evicted.
					if (!client.Session.Cache.Contains($"Addresses{ vendor_id }"))
					{
						MemoryCache<VendorAddress> cache_provider = new MemoryCache<VendorAddress>();

						cache_provider.Items = CollectionUtil.GetAll(delegate (int offset, int limit)
						{
							// The offset and limit are ignored and every call fetches the vendor's
							// full address list, so the total count from the response is what lets
							// GetAll end.
							var paged_result = client.AddressListAsync(vendor_id).GetAwaiter().GetResult();
							return new PageResult<VendorAddress>(paged_result.Count, paged_result.Results);
						}, 0)
							.ToList();

						client.Session.Cache.Add($"Addresses{vendor_id}", cache_provider);
					}

					return client.Session.Cache.GetItems<VendorAddress>($"Addresses{vendor_id}");
				}
			}
			catch (AggregateException ae)
			{
				// Blocking on the async call can wrap failures, so the first inner exception is
				// rethrown to give callers and logs the real cause.
				throw ae.Flatten().InnerException;
			}
		}

		private IEnumerable<VendorAddress> SearchAddresses(IContext context,
														   ISettings connection_settings,
														   string search_text,
														   int max_results)
		{

			// The search text is treated as a vendor number rather than a free-text filter, so any
			// non-numeric input fails here.
			if (!int.TryParse(search_text, out var vendor_id))
				throw new ArgumentException(search_text + " is not a valid Vendor Id");

			using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
			{
				var list = CollectionUtil.GetAll(delegate (int offset, int limit)
				{
					// As with the cached list, every page request returns the whole list, and
					// max_results is the only bound passed to GetAll.
					var paged_result = client.AddressListAsync(vendor_id).GetAwaiter().GetResult();
					return new PageResult<VendorAddress>(paged_result.Count, paged_result.Results);
				}, max_results);

				return list;
			}
		}

		private static IEnumerable<LookupItem> GetLookupItemsFromCollection<T>(IContext context,
																			   IEnumerable<T> collection,
																			   string display_value_format,
																			   string hidden_value_format)
		{
			// Null entries are dropped before formatting, so the placeholder code never gets a
			// null object.
			return collection.NonNull().Select(item => new LookupItem()
			{
				DisplayValue = ReplaceValueFormatPlaceholders(context, display_value_format, item),
				HiddenValue = ReplaceValueFormatPlaceholders(context, hidden_value_format, item)
			});
		}

		private static string ReplaceValueFormatPlaceholders(IContext context,
															 string value_format,
															 object query_object)
		{
			var format = value_format ?? "";
			MatchEvaluator evaluator = (match) => GetObjectPropertyValueString(context, query_object, match.Groups[1].Value);

			// Each "{Name}" token is replaced with the item's property value. With the format
			// "{VendorName} ({VendorId})" and an item whose properties are "Acme" and 7, the
			// result is "Acme (7)". Text outside braces is copied unchanged.
			return Regex.Replace(format, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase);
		}

		private static string GetObjectPropertyValueString(IContext context,
														   object input_object,
														   string property_name)
		{
			object value = null;
			try
			{
				// Separate the property names with a forward slash. Ex: {DebtorStatus/Description}
				value = input_object.GetPropertyValue(property_name, '/');
			}
			catch (Exception ex)
			{
				context.LogException(LogLevel.Error, ex);
			}

			// A missing or failing property gives null, and Regex.Replace puts an empty string in
			// its place, so one bad token blanks only that part and not the whole value.
			if (value == null)
				return null;

			return value.ToString();
		}

		#endregion Private Methods
	}
}
