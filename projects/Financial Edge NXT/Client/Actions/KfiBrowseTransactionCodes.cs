/*
 * Lets a field browse all transaction codes and build its display and hidden values from
 * user-written format strings. In these strings, each {Property} token is replaced with that
 * property of a TransactionCode. SettingDefinitions registers DisplayAsList and the two format
 * settings, and its browse handler appends the chosen property names as tokens. GetFieldValues
 * turns every code into a LookupItem with GetLookupItemsFromCollection, then sorts and splits the
 * items into parallel display and hidden lists. ShowBrowseDialog shows a search form and formats
 * only the chosen code. ReplaceValueFormatPlaceholders does the token replacement for both paths,
 * reading properties through GetObjectPropertyValueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using PriraTor.Connectors.FinancialEdgeNxt.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;


namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
	using SkyApi = PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
	[ActionDescriptor( "BrowseTransactionCodes", "Browse for Transaction Code", Description = "Browse for an Transaction Code." )]
	class KfiBrowseTransactionCodes : IKfiBrowse
	{
		/// <summary>
		/// Setting ids; HIDDEN_VALUE_FORMAT also decides whether the field reports hidden data.
		/// </summary>
		const string DISPLAY_AS_LIST = "DisplayAsList";
		const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
		const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

		readonly Connector _connector;

		public KfiBrowseTransactionCodes( Connector connector )
		{
			_connector = connector;
		}

		public bool SettingDefinitions( IContext context, ISettings kfi_field_settings )
		{
			kfi_field_settings.AddCheckBoxSetting(
				DISPLAY_AS_LIST, "Display As List",
				"Display as drop down list", "true", "false", false );
			kfi_field_settings.AddBrowseSetting(
				DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{VendorName}\")",
				ConnectorBrowseButtons.Button, ConnectorEditModes.Editable,
				"", "", "" );
			kfi_field_settings.AddBrowseSetting(
				HIDDEN_VALUE_FORMAT, "Hidden Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{VendorId}\")",
				ConnectorBrowseButtons.Button, ConnectorEditModes.Editable,
				"", "", "" );
			kfi_field_settings.SettingBrowsing += OnBrowseKfiFieldSetting;

			return true;
		}

		void OnBrowseKfiFieldSetting( object sender, SettingBrowsingEventArgs e )
		{
			try {
				string setting_id = e.CurrentSetting.Id;
				// Both format settings share one property picker; browses on other settings are
				// ignored.
				if( setting_id == DISPLAY_VALUE_FORMAT || setting_id == HIDDEN_VALUE_FORMAT ) {
					e.Context.LogDebugMessage( LogLevel.Debug, "Getting TransactionCode member names" );
					// The choices are the public property names of TransactionCode, read by
					// reflection and sorted, so they match the tokens the formatter can resolve.
					var transaction_code_member_names = typeof( SkyApi.TransactionCode ).GetProperties()
						.Select( member => member.Name )
						.OrderBy( name => name );
					// The picker returns a set of names rather than a single string.
					if( e.Context.FormTools.ShowChooseFromListForm( "Transaction Code Properties", "Select a Property", transaction_code_member_names, null, true, out IEnumerable<string> selected_transaction_code_member_names,
						owner: e.Context.OwnerWindow ) == ActionResult.Success ) {

						IEnumerable<string> transaction_code_placeholder_names = selected_transaction_code_member_names.Select(
							name => $"{{{name}}}" );
						// Tokens are appended to the current value, joined by "||". Picking
						// Description and Name adds "{Description}||{Name}".
						e.NewValue += String.Join( "||", transaction_code_placeholder_names );
					} else {
						e.Cancel = true;
					}
				}
			} catch( Exception ex ) {
				e.Context.LogException( LogLevel.Error, ex, false );
				e.Context.LogUserErrorMessage( "OnBrowseKfiFieldSetting Ex: " + ex.Message );
				e.Cancel = true;
			}
		}

		public ActionResult FieldReturnsHiddenData( IContext context, ISettings connection_settings,
			ISettings kfi_field_settings, out bool returns_hidden_data )
		{
			// Hidden data is reported only when the hidden format is neither null nor empty.
			returns_hidden_data = !String.IsNullOrEmpty( kfi_field_settings[HIDDEN_VALUE_FORMAT].Value );
			return ActionResult.Success;
		}

		public ActionResult GetFieldValues( IContext context, ISettings connection_settings,
			ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values )
		{
			try {
				using( var client = _connector.CreateClientApi<SkyApi.AccountsPayableApi>( context, connection_settings ) ) {
					context.LogDebugMessage( LogLevel.Debug, "Getting transaction codes list" );
					var transaction_codes = CachedLookups.GetTransactionCodes( client );
					// Both formats are applied to every code, so each item gets a display and a
					// hidden string.
					var transaction_code_items = GetLookupItemsFromCollection( context,
						transaction_codes, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value,
						kfi_field_settings[HIDDEN_VALUE_FORMAT].Value );
					PopulateFieldValuesWithLookupItems( display_values, hidden_values, transaction_code_items );

					return ActionResult.Success;
				}
			} catch( Exception ex ) {
				context.LogException( LogLevel.Error, ex, false );
				context.LogUserErrorMessage( "GetFieldValues Ex: " + ex.Message );
				return ActionResult.Failure;
			}
		}

		public ActionResult GetKfiFieldType( IContext context, ISettings connection_settings,
			ISettings kfi_field_settings, out KfiFieldTypes field_type )
		{
			field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.List : KfiFieldTypes.Text;

			return ActionResult.Success;
		}

		public ActionResult ShowBrowseDialog( IContext context, ISettings connection_settings,
			ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values )
		{
			try {
				using( var client = _connector.CreateClientApi<SkyApi.AccountsPayableApi>( context, connection_settings ) ) {
					using( var form = new TransactionCodeSearch_Form() ) {

						// The search field, filter and result limit are ignored, so every search
						// returns the full code list.
						var search_delegate = new BaseSearch_Form.SearchDelegate(
							( string search_field, string filter_value, int max_results ) =>
								{
									context.LogDebugMessage( LogLevel.Debug, "Getting transaction codes" );
									return CachedLookups.GetTransactionCodes( client );
								} );

						if( form.ShowDialog( context, null, context.OwnerWindow, "Search for Transaction Code",
							search_delegate, false, null, out SkyApi.TransactionCode selected_entity ) == System.Windows.Forms.DialogResult.OK ) {
							display_values.Clear();
							// Each list gets a single entry. A null or empty format yields an
							// empty string here.
							display_values.Add( ReplaceValueFormatPlaceholders( context, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, selected_entity ) );
							hidden_values.Clear();
							hidden_values.Add( ReplaceValueFormatPlaceholders( context, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value, selected_entity ) );
							return ActionResult.Success;
						}
					}

					// Reached when the dialog returns anything but OK.
					return ActionResult.UserCancelled;
				}
			} catch( Exception ex ) {
				context.LogException( LogLevel.Error, ex, false );
				context.LogUserErrorMessage( "ShowBrowseDialog Ex: " + ex.Message );
				return ActionResult.Failure;
			}
		}

		static void PopulateFieldValuesWithLookupItems(
			List<string> display_values, List<string> hidden_values,
			IEnumerable<LookupItem> lookup_items )
		{
			// Sorting whole items before splitting keeps display_values[i] and hidden_values[i]
			// from the same code.
			lookup_items = lookup_items.OrderBy( i => i.DisplayValue, new NaturalComparer() );
			display_values.Clear();
			display_values.AddRange( lookup_items.Select( item => item.DisplayValue ) );
			hidden_values.Clear();
			hidden_values.AddRange( lookup_items.Select( item => item.HiddenValue ) );
		}

		/// <summary>
		/// A null collection yields no items. The projection is deferred and runs when the result
		/// is enumerated.
		/// </summary>
		static IEnumerable<LookupItem> GetLookupItemsFromCollection<T>( IContext context, IEnumerable<T> collection,
			string display_value_format, string hidden_value_format )
		{
			return ( collection ?? new List<T>() ).Select(
				item => new LookupItem {
					DisplayValue = ReplaceValueFormatPlaceholders( context, display_value_format, item ),
					HiddenValue = ReplaceValueFormatPlaceholders( context, hidden_value_format, item ),
				} );
		}

		/// <summary>
		/// A null format is treated as empty and returns "". The pattern matches "{" followed by
		/// one or more non-"}" characters and "}", and group 1 is the property name. Example:
		/// "{Name} - {TransactionCodeId}" on a code named Region with id 5 gives "Region - 5".
		/// </summary>
		static string ReplaceValueFormatPlaceholders( IContext context, string value_format, object query_object )
		{
			string str;
			if( value_format == null ) {
				str = "";
			} else {
				str = value_format;
			}
			MatchEvaluator evaluator = match => GetObjectPropertyValueString( context, query_object, match.Groups[ 1 ].Value );
			return Regex.Replace( str, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase );
		}

		static string GetObjectPropertyValueString( IContext context, object input_object, string property_name )
		{
			object property_value = null;

			try {
				// '/' is passed as the separator array that CommonFunctions uses to split
				// property_name.
				property_value = CommonFunctions.GetPropertyValue( input_object, property_name, new[] { '/' } );
			} catch( Exception ex ) {
				// Lookup errors are logged and swallowed, so one bad token leaves that value null
				// instead of failing the whole list.
				context.LogException( LogLevel.Error, ex, false );
			}

			return ( property_value == null ) ? null : property_value.ToString();
		}

		/// <summary>
		/// Pairs the display and hidden strings of one source item so they stay together through
		/// sorting.
		/// </summary>
		class LookupItem
		{
			public string DisplayValue { get; set; }
			public string HiddenValue { get; set; }
		}
	}
}
