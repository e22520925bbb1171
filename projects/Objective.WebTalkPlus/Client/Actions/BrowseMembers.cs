using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;

using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
	/// <summary>
	/// Browse action for group or user fields. The dialog itself is delegated to the injected
	/// handler so the form can be swapped without changing this action.
	/// </summary>
	internal class BrowseMembers : IKfiBrowse
	{
		private const string POSITION_ID = "FormPosition";
		private const string START_AT_PARENT_ID = "StartAtParentId";

		private readonly IApiClientFactory _clientFactory;
		private readonly IMemberBrowseHandler _browseHandler;

		/// <summary>
		/// Initialise a new instance of the BrowseMembers class.
		/// </summary>
		/// <param name="client_factory"></param>
		/// <param name="browse_handler"></param>
		public BrowseMembers(IApiClientFactory client_factory, IMemberBrowseHandler browse_handler)
		{
			_clientFactory = client_factory;
			_browseHandler = browse_handler;
		}

		/// <summary>
		/// Define the list of user-defined KFI field setting for this action.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="kfi_field_settings"></param>
		public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			kfi_field_settings.AddTextSetting(POSITION_ID, "Form Position", "Form Position");
			// Hidden and written only by SaveSettings after a successful selection, so the capture
			// window reopens where it was left.
			kfi_field_settings[POSITION_ID].Visible = false;

			// Browse setting, so editing it in the designer raises SettingBrowsing, handled by
			// OnBrowseSetting.
			kfi_field_settings.AddBrowseSetting(START_AT_PARENT_ID, "Start At Parent ID", "Specify or select the ID of the top most item to display");

			// The handler checks the setting id and ignores every setting other than
			// START_AT_PARENT_ID.
			kfi_field_settings.SettingBrowsing += new EventHandler<SettingBrowsingEventArgs>(OnBrowseSetting);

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
				// Any non-success result is returned unchanged; only Failed is reported to the
				// user.
				if (result != ActionResult.Success)
				{
					if (result == ActionResult.Failed)
						context.LogUserErrorMessage("ShowBrowseDialog: " + result_message);
					return result;
				}

				// The client is disposed on every path, including the early return when the dialog
				// is cancelled.
				using (client)
				{
					// Load browse settings
					var browse_settings = LoadSettings(context, kfi_field_settings);

					(ActionResult dialog_result, string selected_text) = _browseHandler.ShowDialog(context, client, browse_settings);
					// On cancel or failure nothing is saved and display_values keeps its previous
					// content.
					if (dialog_result != ActionResult.Success)
						return dialog_result;

					// Save User Preferences
					SaveSettings(browse_settings, kfi_field_settings);

					// Return Browse Value
					if (display_values.Any())
						display_values.Clear();
					// One value is returned; hidden_values stays empty, consistent with
					// FieldReturnsHiddenData reporting false.
					display_values.Add(selected_text);
					return ActionResult.Success;
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and shown to the user, and the caller receives Failed
				// instead of the exception.
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
				return ActionResult.Failed;
			}
		}
		#region Private Methods

		/// <summary>
		/// Designer-time picker for the parent group. e.Cancel keeps the existing setting value
		/// when the client or dialog fails.
		/// </summary>
		internal void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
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
				GroupUserBrowseFormSettings form_settings = new GroupUserBrowseFormSettings
				{
					BrowseMode = GroupUserBrowseModeEnum.GroupsOnly,
					FormPosition = new WindowPosition(),
				};
				(ActionResult dialog_result, string selected_text) = ObjectiveHelper.ShowObjectiveGroupUserBrowseForm(e.Context, client, form_settings, ReturnValueTypeEnum.ObjectIdNameString);

				// Return Browse Value
				if (dialog_result == ActionResult.Success)
					e.NewValue = selected_text;
				else
					e.Cancel = true;
			}
		}

		/// <summary>
		/// An empty position string leaves a default WindowPosition; an empty parent value leaves
		/// ParentGroupId null.
		/// </summary>
		private static MemberBrowseSettings LoadSettings(IContext context, ISettings action_settings)
		{
			var form_position = new WindowPosition();

			if (!string.IsNullOrEmpty(action_settings[POSITION_ID].Value))
				form_position.ReadFromString(action_settings[POSITION_ID].Value);

			string parentId = null;
			// Placeholders are resolved before splitting, so the parent group can depend on other
			// captured values.
			string parentValue = context.ReplacePlaceholders(action_settings[START_AT_PARENT_ID].Value);
			if (!string.IsNullOrEmpty(parentValue))
				ObjectiveHelper.SplitObjectIdString(context.Logger, parentValue, out _, out parentId);

			return new MemberBrowseSettings
			{
				FormPosition = form_position,
				ParentGroupId = parentId
			};
		}

		private static void SaveSettings(MemberBrowseSettings form_settings, ISettings action_settings)
		{
			action_settings[POSITION_ID].Value = form_settings.FormPosition.WriteToString();
		}

		#endregion
	}
}
