using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
	/// <summary>
	/// Browse action for workflow fields. The workflow object types setting narrows which object
	/// types the workflow search uses.
	/// </summary>
	internal class BrowseWorkflows : IKfiBrowse
	{
		private const string FORM_POSITION = "FormPosition";
		private const string WORKFLOW_OBJECT_TYPES = "WorkflowObjectTypes";

		private readonly IApiClientFactory _clientFactory;

		/// <summary>
		/// Initialise a new instance of the BrowseWorkflows class.
		/// </summary>
		/// <param name="client_factory"></param>
		public BrowseWorkflows(IApiClientFactory client_factory)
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
			// OnBrowseSetting answers with a document type picker.
			kfi_field_settings.AddBrowseSetting(WORKFLOW_OBJECT_TYPES, "Workflow Object Types", "Specify or select the Object type to use when searching for Workflows when Browse Mode is Workflows.");

			kfi_field_settings.AddTextSetting(FORM_POSITION, "Browse Form Position", "Browse Form Position");
			// Hidden and written only by SaveSettings after a successful selection.
			kfi_field_settings[FORM_POSITION].Visible = false;

			// The handler checks the setting id and ignores everything other than
			// WORKFLOW_OBJECT_TYPES.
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
			return default(ActionResult);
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
					var browse_settings = LoadSettings(kfi_field_settings);
					var form_settings = new WorkflowBrowseFormSettings
					{
						FormPosition = browse_settings.FormPosition,
						WorkflowObjectTypes = browse_settings.WorkflowObjectTypes
					};

					// Show Form
					(ActionResult dialog_result, string selected_text) = ObjectiveHelper.ShowObjectiveWorkflowSlipForm(context, client, form_settings);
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
		/// Designer-time picker for the workflow object types. e.Cancel keeps the existing value
		/// when the client or dialog fails.
		/// </summary>
		internal void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
		{
			if (e.CurrentSetting.Id != WORKFLOW_OBJECT_TYPES)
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
				var form_settings = new DocTypeBrowseFormSettings
				{
					BrowseMode = DocumentTypeBrowseModes.DocumentTypes,
					ExpandTopLevelNodes = true,
					FormPosition = new WindowPosition()
				};
				(ActionResult dialog_result, string selected_text) = ObjectiveHelper.ShowDocumentTypesForm(e.Context, client, form_settings, ReturnValueTypeEnum.ObjectNameString);

				// Return Browse Value
				if (dialog_result == ActionResult.Success)
					e.NewValue = selected_text;
				else
					e.Cancel = true;
			}
		}

		/// <summary>
		/// An empty position string leaves a default WindowPosition; an empty type list leaves
		/// WorkflowObjectTypes null.
		/// </summary>
		private static WorkflowBrowseSettings LoadSettings(ISettings action_settings)
		{
			var form_position = new WindowPosition();

			if (!string.IsNullOrEmpty(action_settings[FORM_POSITION].Value))
				form_position.ReadFromString(action_settings[FORM_POSITION].Value);

			string[] objectTypes = null;
			if(!string.IsNullOrEmpty(action_settings[WORKFLOW_OBJECT_TYPES].Value))
			{
				// Empty entries are dropped, so "A,,B," gives ["A","B"]. Entries are not trimmed,
				// so "A, B" gives "A" and " B".
				objectTypes = action_settings[WORKFLOW_OBJECT_TYPES].Value
					?.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
			}

			return new WorkflowBrowseSettings
			{
				FormPosition = form_position,
				WorkflowObjectTypes = objectTypes
			};
		}

		private static void SaveSettings(WorkflowBrowseSettings browse_settings, ISettings action_settings)
		{
			action_settings[FORM_POSITION].Value = browse_settings.FormPosition.WriteToString();
		}

		#endregion
	}
}
