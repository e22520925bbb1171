/*
 * Provides a project lookup field whose display and hidden values come from templates with
 * {Property} placeholders, filled from each ProjectSummary. GetFieldValues loads every project
 * through the general ledger API and caches the list in the client session under "Projects". It
 * then formats each project into a display/hidden pair and returns both lists naturally sorted.
 * ShowBrowseDialog instead opens a search form that queries projects by filter text and fills
 * exactly one display and one hidden value from the chosen project. The settings browse handler
 * lets the user pick ProjectSummary property names and appends them to a format as placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.FinancialEdgeNxt.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger;
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
	/// <summary>
	/// Browse for projects
	/// </summary>
	[ActionDescriptor("BrowseProjects", "Browse for Project", Description = "Browse for a Project.")]
	internal class KfiBrowseProjects : IKfiBrowse, IActionProvider
  {
		const string DISPLAY_AS_LIST = "DisplayAsList";
		const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
		const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

		readonly Connector _connector;

		public KfiBrowseProjects(Connector connector)
		{
			_connector = connector;
		}

		public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			kfi_field_settings.AddCheckBoxSetting(
				DISPLAY_AS_LIST, "Display As List", "Display as drop down list", "true", "false");

			kfi_field_settings.AddBrowseSetting(
				DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{VendorName}\")");

			kfi_field_settings.AddBrowseSetting(
				HIDDEN_VALUE_FORMAT, "Hidden Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{VendorId}\")");

			// The += adds a handler each time SettingDefinitions runs on the same settings object,
			// so browse clicks on either format setting reach OnBrowseKfiFieldSetting.
			kfi_field_settings.SettingBrowsing += OnBrowseKfiFieldSetting;

			return true;
		}

		void OnBrowseKfiFieldSetting(object sender, SettingBrowsingEventArgs e)
		{
			try {
				if(e.CurrentSetting.Id == DISPLAY_VALUE_FORMAT || e.CurrentSetting.Id == HIDDEN_VALUE_FORMAT) {
					e.Context.LogDebugMessage(LogLevel.Diag, $"Getting ProjectSummary member names");
					// The names come by reflection from ProjectSummary's public properties and are
					// sorted alphabetically, so the list offers the names
					// ReplaceValueFormatPlaceholders can look up on a project.
					var strings = typeof(ProjectSummary)
						.GetProperties()
						.Select(member => member.Name)
						.OrderBy(name => name);
					IEnumerable<string> selected_strings;
					ActionResult result = e.Context.FormTools.ShowChooseFromListForm(
						"Project Summary Properties", "Select a Property", strings, null, true, out selected_strings, "", e.Context.OwnerWindow);
					if(result == ActionResult.Success) {
						// The new placeholders are appended to the existing value, with no
						// separator before them. For example, an existing "{Id}" plus selected
						// Name and Number gives "{Id}{Name}||{Number}".
						var selected_strings_format = selected_strings.Select(name => $"{{{name}}}");
						e.NewValue += String.Join("||", selected_strings_format);
					} else {
						// Any result other than Success cancels the browse, so the setting keeps
						// its previous value.
						e.Cancel = true;
					}
				}
			} catch(Exception ex) {
				e.Context.LogException(LogLevel.Error, ex);
				e.Context.LogUserErrorMessage($"OnBrowseKfiFieldSetting Ex: {ex.Message}");
				e.Cancel = true;
			}
		}

		public ActionResult FieldReturnsHiddenData(
			IContext context,
			ISettings connection_settings,
			ISettings kfi_field_settings,
			out bool returns_hidden_data)
		{
			// Hidden data is reported only when a hidden format was entered; an empty format means
			// only display values matter.
			returns_hidden_data = !String.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
			return ActionResult.Success;
		}

		public ActionResult GetFieldValues(
			IContext context,
			ISettings connection_settings,
			ISettings kfi_field_settings,
			List<string> display_values,
			List<string> hidden_values)
		{
			try {
				context.LogDebugMessage(LogLevel.Diag, $"Getting projects list");
				// Any failure, including API errors surfaced by GetProjectsListCached, is logged
				// and returned as ActionResult.Error rather than thrown.
				var projects = GetProjectsListCached(context, connection_settings);
				var lookup_items = GetLookupItemsFromCollection(
					context,
					projects,
					kfi_field_settings[DISPLAY_VALUE_FORMAT].Value,
					kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
				PopulateFieldValuesWithLookupItems(display_values, hidden_values, lookup_items);
				return ActionResult.Success;
			} catch(Exception ex) {
				context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage($"GetFieldValues Ex: {ex.Message}");
				return ActionResult.Error;
			}
		}

		public ActionResult GetKfiFieldType(
			IContext context,
			ISettings connection_settings,
			ISettings kfi_field_settings,
			out KfiFieldTypes field_type)
		{
			// A checked DisplayAsList setting makes the field a List; unchecked makes it a plain
			// String.
			field_type = (kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.List : KfiFieldTypes.String);
			return ActionResult.Success;
		}

		public ActionResult ShowBrowseDialog(
			IContext context,
			ISettings connection_settings,
			ISettings kfi_field_settings,
			List<string> display_values,
			List<string> hidden_values)
		{
			try {
				using(var search_form = new ProjectSearch_Form()) {
					// The form's search field argument is ignored; only the filter text and result
					// limit reach SearchProjects.
					var on_search = new BaseSearch_Form.SearchDelegate(
						(search_field, filter_value, max_results) => {
							context.LogDebugMessage(LogLevel.Diag, $"Searching projects: FilterText='{filter_value}'");
							return SearchProjects(context, connection_settings, filter_value, max_results);
						});

					// The output lists are replaced only on OK; any other dialog result returns
					// Cancel and leaves them untouched.
					if(search_form.ShowDialog<ProjectSummary>(context, null, context.OwnerWindow, "Search for Project", on_search, false, null, out var project_sum) == System.Windows.Forms.DialogResult.OK) {
						display_values.Clear();
						display_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, project_sum));
						hidden_values.Clear();
						hidden_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value, project_sum));
						return ActionResult.Success;
					}
				}
				return ActionResult.Cancel;
			} catch(Exception ex) {
				context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
				return ActionResult.Error;
			}
		}

		static void PopulateFieldValuesWithLookupItems(
			List<string> display_values,
			List<string> hidden_values,
			IEnumerable<LookupItem> lookup_items)
		{
			// Both lists are built from the same ordered sequence, so display_values[i] and
			// hidden_values[i] describe the same project. The sequence is deferred, so the sort
			// and the template formatting run once per AddRange.
			lookup_items = lookup_items.OrderBy(i => i.DisplayValue, new NaturalComparer());
			display_values.Clear();
			display_values.AddRange(lookup_items.Select(item => item.DisplayValue));
			hidden_values.Clear();
			hidden_values.AddRange(lookup_items.Select(item => item.HiddenValue));
		}

		IEnumerable<ProjectSummary> GetProjectsListCached(IContext context, ISettings connection_settings)
		{
			try {
				using(var client = _connector.CreateClientApi<GeneralLedgerApi>(context, connection_settings)) {
					// Only the first call per session pages through every project with no search
					// text. Later calls read the cached list.
					if(!client.Session.Cache.Contains("Projects")) {
						MemoryCache<ProjectSummary> mc = new MemoryCache<ProjectSummary>();
						mc.Items = CollectionUtil.GetAll(
							(offset, limit) => {
								var result = client.SearchProjectAsync(offset, limit, null, null).GetAwaiter().GetResult();
								return new PageResult<ProjectSummary>(result.Count, result.Value);
							}, 0).ToList();
						client.Session.Cache.Add("Projects", mc);
					}
					return client.Session.Cache.GetItems<ProjectSummary>("Projects");
				}
			} catch(AggregateException aggregate_ex) {
				// The first inner exception is rethrown, so callers log the real API error instead
				// of the wrapper.
				throw aggregate_ex.Flatten().InnerExceptions.First();
			}
		}

		IEnumerable<ProjectSummary> SearchProjects(IContext context, ISettings connection_settings, string search_text, int max_results)
		{
			using(var client = _connector.CreateClientApi<GeneralLedgerApi>(context, connection_settings)) {
				return CollectionUtil.GetAll(
					(offset, limit) => {
						var result = client.SearchProjectAsync(offset, limit, search_text, null).GetAwaiter().GetResult();
						return new PageResult<ProjectSummary>(result.Count, result.Value);
					},
					max_results);
			}
		}

		class LookupItem
		{
			public string DisplayValue { get; set; }
			public string HiddenValue { get; set; }
		}

		/// <summary>
		/// Both values of a LookupItem are formatted from the same item. The collection first
		/// passes through NonNull.
		/// </summary>
		static IEnumerable<LookupItem> GetLookupItemsFromCollection<T>(IContext context, IEnumerable<T> collection, string display_value_format, string hidden_value_format)
		{
			return collection.NonNull().Select(item => new LookupItem {
				DisplayValue = ReplaceValueFormatPlaceholders(context, display_value_format, item),
				HiddenValue = ReplaceValueFormatPlaceholders(context, hidden_value_format, item)
			});
		}

		static string ReplaceValueFormatPlaceholders(IContext context, string value_format, object query_object)
		{
			// A null format is treated as empty, so the result is an empty string.
			value_format = value_format ?? "";
			var mp_callback = new System.Text.RegularExpressions.MatchEvaluator(
				match => GetObjectPropertyValueString(context, query_object, match.Groups[1].Value));
			// Each brace-enclosed run without a closing brace is one placeholder, and group 1 is
			// the property name. For example, "{Name} ({Id})" with Name "Roads" and Id 7 yields
			// "Roads (7)".
			var replace = System.Text.RegularExpressions.Regex.Replace(
				value_format, @"\{([^\}]+)\}", mp_callback, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			return replace;
		}

		static string GetObjectPropertyValueString(IContext context, object input_object, string property_name)
		{
			object value = null;
			// A failed property lookup is logged and yields null, so one bad placeholder renders
			// empty instead of aborting the whole format.
			try {
				value = CommonFunctions.GetPropertyValue(input_object, property_name, '/');
			} catch(Exception ex) {
				context.LogException(LogLevel.Error, ex);
			}
			if(value == null) { return null; }
			return value.ToString();
		}
	}
}
