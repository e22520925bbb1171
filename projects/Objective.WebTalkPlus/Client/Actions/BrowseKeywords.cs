using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
	/// <summary>
	/// Browse action for a keyword field. Only the form position is written back after a dialog;
	/// the start-at-parent setting is read but never changed here.
	/// </summary>
	internal class BrowseKeywords : IKfiBrowse
	{
		private const string FORM_POSITION = "FormPosition";
		/// <summary>
		/// Setting key shared by SettingDefinitions, OnBrowseSetting and LoadSettings; renaming it
		/// orphans values already saved under the old key.
		/// </summary>
		private const string START_AT_PARENT_ID = "StartAtParentId";

		private readonly IApiClientFactory _clientFactory;

		/// <summary>
		/// Initialise a new instance of the BrowseKeywords class.
		/// </summary>
		/// <param name="client_factory"></param>
		public BrowseKeywords(IApiClientFactory client_factory)
		{
			_clientFactory = client_factory;
		}

		/// <summary>
		/// Define the list of user-defined KFI field setting for this action.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="kfi_field_settings"></param>
		public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			// Browse setting, so editing it in the designer raises SettingBrowsing, which
			// OnBrowseSetting answers with a keyword picker.
			kfi_field_settings.AddBrowseSetting(START_AT_PARENT_ID, "Start At Parent ID", "Specify or select the ID of the top most item to display");

			kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position", "Form Position");
			// Hidden because the value is not typed by the operator; SaveSettings writes it after
			// each successful dialog so the window reopens where it was left.
			kfi_field_settings[FORM_POSITION].Visible = false;

			// The handler is subscribed every time definitions are built, and it ignores every
			// setting id other than START_AT_PARENT_ID.
			kfi_field_settings.SettingBrowsing += OnBrowseSetting;

			return true;
		}

		/// <summary>
		/// Determines if the KFI field will display a different value to what is captured.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="connection_settings"></param>
		/// <param name="kfi_field_settings"></param>
		/// <param name="returns_hidden_data"></param>
		public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
		{
			returns_hidden_data = false;
			return ActionResult.Success;
		}

		/// <summary>
		/// Populates a list with all of the possible values for this KFI field.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="connection_settings"></param>
		/// <param name="kfi_field_settings"></param>
		/// <param name="display_values"></param>
		/// <param name="hidden_values"></param>
		public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns the type of field to be displayed.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="connection_settings"></param>
		/// <param name="kfi_field_settings"></param>
		/// <param name="field_type"></param>
		public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
		{
			field_type = KfiFieldTypes.Browse;
			return ActionResult.Success;
		}

		/// <summary>
		/// Display controlled choice list.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="connection_settings"></param>
		/// <param name="kfi_field_settings"></param>
		/// <param name="display_values"></param>
		/// <param name="hidden_values"></param>
		public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
		{
			try
			{
				// Get/check settings
				ActionResult result = _clientFactory.CreateApiClient(context, connection_settings, out var client, out string result_message);
				// Any non-success result is returned unchanged, but only Failed is reported to the
				// user; other results pass back silently.
				if (result != ActionResult.Success)
				{
					if (result == ActionResult.Failed)
						context.LogUserErrorMessage("ShowBrowseDialog: " + result_message);
					return result;
				}

				// The client is disposed on every path out of the dialog, including the early
				// return on cancel.
				using (client)
				{
					// Load browse settings
					var browse_settings = LoadSettings(context, kfi_field_settings);
					// Libraries are hidden at capture time: the operator browses under the
					// configured library only, unlike the designer picker, which shows them.
					var form_settings = new KeywordBrowseFormSettings
					{
						FormPosition		 = browse_settings.FormPosition,
						KeywordLibraryId = browse_settings.KeywordLibraryId,
						ShowLibraries = false,
					};

					// Show Form
					(ActionResult dialog_result, string selected_text) = ObjectiveHelper.ShowObjectiveKeywordBrowseForm(context, client, form_settings);
					// On cancel or failure the field settings are left untouched and
					// display_values is not cleared, so the previous value stays.
					if (dialog_result != ActionResult.Success)
						return dialog_result;

					// Save User Preferences
					SaveSettings(browse_settings, kfi_field_settings);

					// Return Browse Value
					display_values.Clear();
					// Exactly one value is returned; hidden_values is never filled, matching
					// FieldReturnsHiddenData reporting false.
					display_values.Add(selected_text);

					return ActionResult.Success;
				}
			}
			catch (Exception ex)
			{
				// Exceptions are both logged with the stack trace and shown to the user, and the
				// caller sees Failed rather than the exception.
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
				return ActionResult.Failed;
			}
		}

		#region Private Methods

		/// <summary>
		/// Designer-time picker for the start-at-parent setting. Setting e.Cancel keeps the
		/// existing value when the client or the dialog does not succeed.
		/// </summary>
		private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
		{
			if (e.CurrentSetting.Id != START_AT_PARENT_ID)
				return;

			// Get/check settings
			ActionResult result = _clientFactory.CreateApiClient(e.Context, e.ConnectionSettings, out var client, out string result_message);
			if (result != ActionResult.Success)
			{
				if (result == ActionResult.Failed)
					e.Context.LogUserErrorMessage("OnBrowseSetting: " + result_message);
				e.Cancel = true;
				return;
			}

			using (client)
			{
				// Show Form
				KeywordBrowseFormSettings form_settings = new KeywordBrowseFormSettings
				{
					FormPosition = new WindowPosition(),
					ShowLibraries = true
				};
				(ActionResult dialog_result, string selected_text) = ObjectiveHelper.ShowObjectiveKeywordBrowseForm(e.Context, client, form_settings);
				if (dialog_result != ActionResult.Success)
				{
					e.Cancel = true;
					return;
				}

				// Return Browse Value
				e.NewValue = selected_text;
			}
		}

		/// <summary>
		/// Builds the dialog start state from stored field settings. An empty position string
		/// leaves a default WindowPosition.
		/// </summary>
		private static KeywordBrowseSettings LoadSettings(IContext context, ISettings action_settings)
		{
			var form_position = new WindowPosition();

			if (!string.IsNullOrEmpty(action_settings[FORM_POSITION].Value))
				form_position.ReadFromString(action_settings[FORM_POSITION].Value);

			string parentId = null;
			// Placeholders are resolved first, so the start point can come from other captured
			// values; an empty result means no library id and parentId stays null.
			string parentValue = context.ReplacePlaceholders(action_settings[START_AT_PARENT_ID].Value);
			if (!string.IsNullOrEmpty(parentValue))
				ObjectiveHelper.SplitObjectIdString(context.Logger, parentValue, out _, out parentId);

			return new KeywordBrowseSettings
			{
				FormPosition = form_position,
				KeywordLibraryId = parentId,
			};
		}

		private static void  SaveSettings(KeywordBrowseSettings browse_settings, ISettings action_settings)
		{
			action_settings[FORM_POSITION].Value = browse_settings.FormPosition.WriteToString();
		}

		#endregion
	}
}
