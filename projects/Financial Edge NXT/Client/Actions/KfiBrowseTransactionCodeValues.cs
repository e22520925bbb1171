/*
 * Lets a field browse the values of one named transaction code from the AccountsPayable SKY API.
 * SettingDefinitions registers the TransactionCode and DisplayAsList settings and subscribes a
 * handler that fills the TransactionCode setting from a sorted list of code names. GetFieldValues
 * and ShowBrowseDialog each open a client and look up the configured code through
 * ResolveTransactionCode. They then fetch its values and order them. GetFieldValues copies every
 * value into display_values, while ShowBrowseDialog lets the user pick one. No hidden values are
 * produced: FieldReturnsHiddenData reports false and hidden_values is never written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;


namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
	using SkyApi = PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
	[ActionDescriptor( "BrowseTransactionCodeValues", "Browse for Transaction Code Value", Description = "Browse for an Transaction Code Value." )]
	class KfiBrowseTransactionCodeValues : IKfiBrowse
	{
		/// <summary>
		/// Setting ids shared by SettingDefinitions, the browse handler and every indexer lookup on
		/// kfi_field_settings, so renaming one breaks the others.
		/// </summary>
		const string TRANSACTION_CODE = "TransactionCode";
		const string DISPLAY_AS_LIST = "DisplayAsList";

		readonly Connector _connector;

		public KfiBrowseTransactionCodeValues( Connector connector )
		{
			_connector = connector;
		}

		public bool SettingDefinitions( IContext context, ISettings kfi_field_settings )
		{
			kfi_field_settings.AddBrowseSetting(
				TRANSACTION_CODE, "Transaction Code", "The transaction code to query.",
				ConnectorBrowseButtons.Button, ConnectorEditModes.Editable,
				"", "", "" );
			kfi_field_settings.AddCheckBoxSetting(
				DISPLAY_AS_LIST, "Display As List",
				"Display as drop down list", "true", "false", false );
			// The handler fires for browses on any setting of this field, which is why it checks
			// the setting id first.
			kfi_field_settings.SettingBrowsing += OnBrowseKfiFieldSetting;

			return true;
		}

		/// <summary>
		/// Only the TransactionCode setting is handled; browses on other ids return without setting
		/// NewValue or Cancel.
		/// </summary>
		void OnBrowseKfiFieldSetting( object sender, SettingBrowsingEventArgs e )
		{
			try {
				string setting_id = e.CurrentSetting.Id;
				if( setting_id == TRANSACTION_CODE ) {
					using( var api = _connector.CreateClientApi<SkyApi.AccountsPayableApi>( e.Context, e.ConnectionSettings ) ) {
						// Code names use the default string ordering, unlike the values, which are
						// ordered with NaturalComparer.
						var transaction_code_list =
							CachedLookups.GetTransactionCodes( api )
							.Select( i => i.Name )
							.OrderBy( name => name )
							.ToList();
						string selected_field_name;
						// No initial selection is passed, so the list opens with nothing
						// preselected.
						if( e.Context.FormTools.ShowChooseFromListForm( "Transaction Codes", "", transaction_code_list,
							null, out selected_field_name,
							owner: e.Context.OwnerWindow ) == ActionResult.Success ) {
							e.NewValue = selected_field_name;
						} else {
							// Cancel is set instead of NewValue when the form does not return
							// Success, for example when the user closes it.
							e.Cancel = true;
						}
					}
				}
			} catch( Exception ex ) {
				e.Context.LogException( LogLevel.Error, ex, false );
				e.Context.LogUserErrorMessage( "OnBrowseKfiFieldSetting Ex: " + ex.Message );
				// Any failure while loading or showing the list also cancels the browse, after the
				// exception is logged and its message shown to the user.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Always false, because this browse fills only display_values.
		/// </summary>
		public ActionResult FieldReturnsHiddenData( IContext context, ISettings connection_settings,
			ISettings kfi_field_settings, out bool returns_hidden_data )
		{
			returns_hidden_data = false;
			return ActionResult.Success;
		}

		/// <summary>
		/// Placeholders in the setting are replaced first, so the name may be built from context
		/// values. An empty result fails before any lookup. Names are matched case-insensitively
		/// under the current culture, so "region" finds a code named "Region". If names repeat, the
		/// first match wins. Each failure is logged both as a debug warning and as a user error.
		/// </summary>
		bool ResolveTransactionCode( IContext context, ISettings kfi_field_settings, SkyApi.AccountsPayableApi client, out SkyApi.TransactionCode transaction_code )
		{
			transaction_code = null;

			string transaction_code_name = context.ReplacePlaceholders(
				kfi_field_settings[TRANSACTION_CODE].Value );
			if( string.IsNullOrEmpty( transaction_code_name ) ) {
				context.LogDebugMessage( LogLevel.Warning, "Transaction Code name is required to browse values." );
				context.LogUserErrorMessage( "Transaction Code name is required to browse values." );
				return false;
			}

			context.LogDebugMessage( LogLevel.Debug, "Getting transaction codes" );
			var transaction_code_list = CachedLookups.GetTransactionCodes( client );
			transaction_code = transaction_code_list.FirstOrDefault( i =>
				String.Equals( i.Name, transaction_code_name, StringComparison.CurrentCultureIgnoreCase ) );
			if( transaction_code == null ) {
				context.LogDebugMessage( LogLevel.Warning, "Could not find Transaction Code '" + transaction_code_name + "'." );
				context.LogUserErrorMessage( "Could not find Transaction Code '" + transaction_code_name + "'." );
				return false;
			}

			return true;
		}

		/// <summary>
		/// Both collections are caller-owned. Here only display_values is cleared and refilled.
		/// </summary>
		public ActionResult GetFieldValues( IContext context, ISettings connection_settings,
			ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values )
		{
			try {
				using( var client = _connector.CreateClientApi<SkyApi.AccountsPayableApi>( context, connection_settings ) ) {
					// On a failed lookup the message has already been logged, so the method just
					// returns Failure.
					if( !ResolveTransactionCode( context, kfi_field_settings, client, out SkyApi.TransactionCode transaction_code ) ) {
						return ActionResult.Failure;
					}

					context.LogDebugMessage( LogLevel.Debug, "Getting transaction code values list" );
					var transaction_code_values = CachedLookups.GetTransactionCodeValues( transaction_code.TransactionCodeId, client )
						.Select( i => i.Value )
						.OrderBy( value => value, new NaturalComparer() )
						.ToList();
					display_values.Clear();
					display_values.AddRange( transaction_code_values );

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
			// A checked DisplayAsList makes the field a drop-down list; otherwise it is free text.
			field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.List : KfiFieldTypes.Text;

			return ActionResult.Success;
		}

		public ActionResult ShowBrowseDialog( IContext context, ISettings connection_settings,
			ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values )
		{
			try {
				using( var client = _connector.CreateClientApi<SkyApi.AccountsPayableApi>( context, connection_settings ) ) {
					if( !ResolveTransactionCode( context, kfi_field_settings, client, out SkyApi.TransactionCode transaction_code ) ) {
						return ActionResult.Failure;
					}

					context.LogDebugMessage( LogLevel.Debug, "Getting transaction code values" );
					var transaction_code_values = CachedLookups.GetTransactionCodeValues( transaction_code.TransactionCodeId, client )
						.Select( i => i.Value )
						.OrderBy( value => value, new NaturalComparer() )
						.ToList();
					// The field's current first display value becomes the preselected item, or
					// null when the list is empty.
					string selected_value = display_values.FirstOrDefault();
					// The same variable serves as the initial and the chosen value. The title uses
					// the code's name, for example "Region Values".
					if( context.FormTools.ShowChooseFromListForm( $"{transaction_code.Name} Values", "", transaction_code_values, selected_value, out selected_value,
						null, context.OwnerWindow ) == ActionResult.Success ) {
						display_values.Clear();
						display_values.Add( selected_value );

						return ActionResult.Success;
					}

					// Any result from the form other than Success counts as a user cancel, and
					// display_values stays unchanged.
					return ActionResult.UserCancelled;
				}
			} catch( Exception ex ) {
				context.LogException( LogLevel.Error, ex, false );
				context.LogUserErrorMessage( "ShowBrowseDialog Ex: " + ex.Message );
				return ActionResult.Failure;
			}
		}

		class LookupItem
		{
			public string DisplayValue { get; set; }
			public string HiddenValue { get; set; }
		}
	}
}
