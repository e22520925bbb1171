/*
 * Lets the user search for and pick a user through the REST client, and puts the formatted user
 * into the field's display value. Unlike the sub-class browse, it hands setting definitions and
 * loading to BrowseMetadataSettingsManager, so this class only connects those settings to a client
 * and the users search window. ShowBrowseDialog drives ShowWindow, which loads the settings,
 * creates the client with the configured result limit and shows the window. Any exception becomes
 * an Error result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows;
using PriraTor.Connectors.iManageWork.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.iManageWork.RestApi;
using PriraTor.Integrations.UI.BrowseWindow;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.iManageWork.Client.Actions
{
	internal class BrowseMetadataUsers : IKfiBrowse
	{
		private readonly Connector _connector;

		public BrowseMetadataUsers(Connector connector) => _connector = connector;

		/// <summary>
		/// Virtual so that a derived browse can declare a different set of settings; this base
		/// version delegates to the shared manager.
		/// </summary>
		public virtual bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			return BrowseMetadataSettingsManager.SettingDefinitions(context, kfi_field_settings);
		}

		public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
		{
			returns_hidden_data = false;
			return ActionResult.Success;
		}

		public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
		{
			// Values are only obtained through the dialog, so a direct request returns Cancel
			// unconditionally.
			return ActionResult.Cancel;
		}

		public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
		{
			field_type = KfiFieldTypes.Browse;
			return ActionResult.Success;
		}

		public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
		{
			try
			{
				string browse_result = ShowWindow(context, connection_settings, kfi_field_settings);
				// Null means nothing was chosen; the field's values are left untouched and Cancel
				// is returned.
				if (browse_result != null)
				{
					display_values.Clear();
					display_values.Add(browse_result);
					return ActionResult.Success;
				}

				return ActionResult.Cancel;
			}
			catch (Exception ex)
			{
				// Any failure, including a failed client creation, is logged, reported to the user
				// and returned as Error.
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
				return ActionResult.Error;
			}
		}

		public IRestClient GetClient(IContext context, ISettings connection_settings, BrowseMetadataSettings settings_manager)
		{
			// Throws instead of returning null so that the failure reaches the catch in
			// ShowBrowseDialog.
			if (!_connector.CreateClient(context, connection_settings, out IRestClient client, settings_manager.MaxResults))
			{
				throw new Exception("Connection Error");
			}

			return client;
		}

		private string ShowWindow(IContext context, ISettings connection_settings, ISettings kfi_field_settings)
		{
			BrowseMetadataSettings settings_manager = BrowseMetadataSettingsManager.LoadSettings(context, kfi_field_settings);
			IRestClient client = GetClient(context, connection_settings, settings_manager);
			using var window = new UsersSearchWindow(context, client, settings_manager.AutoSearch);
			bool? dialogResult = DialogUtil.ShowSearchWindow<UsersSearchWindow, PriraTor.iManageWork.RestApi.Models.User>(window, context, settings_manager.FormPosition, out var user);
			// Only a true dialog result returns the formatted user. The using declaration disposes
			// the window when the method returns.
			if (dialogResult.HasValue && dialogResult.Value)
			{
				return DialogUtil.ReturnFormatter.Format(user);
			}

			return null;
		}
	}
}
