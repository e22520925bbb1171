/*
 * Lets the user pick a document class under a configured parent class from the REST service, and
 * writes the chosen class, formatted, into the field's display value. SettingDefinitions declares
 * the field settings. At browse time ShowBrowseDialog calls ShowWindow, which reads those settings
 * back through LoadSettings, opens a REST client limited by MaxResults, and shows the sub-class
 * search window. The record at the end carries the loaded values between these steps, and a
 * failure at any step comes back as an Error result rather than an exception.
 */
using System;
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
	internal class BrowseMetadataSubClasses : IKfiBrowse
	{
		/// <summary>
		/// Settings are looked up by key, so SettingDefinitions and LoadSettings must use these
		/// same strings.
		/// </summary>
		private const string AUTO_SEARCH = "AutoSearch";

		private const string FORM_POSITION = "FormPosition";

		private const string MAX_RESULTS = "MaxResults";

		private const string PARENT_DOCUMENT_CLASS_NAME = "ParentDocumentClassName";

		private readonly Connector _connector;

		public BrowseMetadataSubClasses(Connector connector) => _connector = connector;

		public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			kfi_field_settings.AddTextSetting(PARENT_DOCUMENT_CLASS_NAME, "Parent document class name", "");
			kfi_field_settings.AddCheckBoxSetting(AUTO_SEARCH, "Auto Search", "Check this option to automatically run a search when this field is browsed", "true", "false", default_value: false);
			kfi_field_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", ConnectorTextBoxValidations.Numeric | ConnectorTextBoxValidations.WholeNumber, "200");
			kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
			// Form Position is kept out of the settings UI; the user does not edit it here, and
			// ShowWindow passes the whole setting to the dialog helper.
			kfi_field_settings[FORM_POSITION].Visible = false;
			return true;
		}

		/// <summary>
		/// Reads the field settings into a record on each browse. 200 is passed to ValueAsInt32 as
		/// the default, the same figure as the setting's initial value. Placeholders in the parent
		/// class name are resolved against the current context at this point.
		/// </summary>
		private static BrowseMetadataSubClassesSettings LoadSettings(IContext context, ISettings action_settings)
		{
			bool autoSearch = action_settings[AUTO_SEARCH].Checked;
			// The setting object itself is kept, not its value, so the dialog helper receives the
			// setting.
			ISetting formPosition = action_settings[FORM_POSITION];
			int maxResults = action_settings[MAX_RESULTS].ValueAsInt32(200);
			string parentDocumentClassName = context.ReplacePlaceholders(action_settings[PARENT_DOCUMENT_CLASS_NAME].Value);
			BrowseMetadataSubClassesSettings result = new BrowseMetadataSubClassesSettings
			{
				AutoSearch = autoSearch,
				FormPosition = formPosition,
				MaxResults = maxResults,
				ParentDocumentClassName = parentDocumentClassName
			};
			return result;
		}

		/// <summary>
		/// No hidden value is produced, because ShowBrowseDialog only fills display_values.
		/// </summary>
		public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
		{
			returns_hidden_data = false;
			return ActionResult.Success;
		}

		/// <summary>
		/// Values come only from the browse dialog, so a direct request for values is cancelled.
		/// </summary>
		public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
		{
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
				// A null result means the dialog was not confirmed, and display_values is then
				// left as it was.
				if (browse_result != null)
				{
					// Clearing first leaves exactly one display value, the formatted class.
					display_values.Clear();
					display_values.Add(browse_result);
					return ActionResult.Success;
				}

				return ActionResult.Cancel;
			}
			catch (Exception ex)
			{
				// Exceptions from loading settings, creating the client or showing the window,
				// including the Connection Error from GetClient, are logged and reported to the
				// user and become an Error result instead of propagating.
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
				return ActionResult.Error;
			}
		}

		/// <summary>
		/// Passing MaxResults to CreateClient ties the client to the configured result limit. A
		/// failed creation throws, so ShowBrowseDialog turns it into an Error result.
		/// </summary>
		public IRestClient GetClient(IContext context, ISettings connection_settings, BrowseMetadataSubClassesSettings settings)
		{
			if (!_connector.CreateClient(context, connection_settings, out IRestClient client, settings.MaxResults))
			{
				throw new Exception("Connection Error");
			}

			return client;
		}

		private string ShowWindow(IContext context, ISettings connection_settings, ISettings kfi_field_settings)
		{
			BrowseMetadataSubClassesSettings settings = LoadSettings(context, kfi_field_settings);
			IRestClient client = GetClient(context, connection_settings, settings);
			using SubClassesSearchWindow searchWindow = new SubClassesSearchWindow(context, client, settings.ParentDocumentClassName, settings.AutoSearch);
			bool? dialogResult = DialogUtil.ShowSearchWindow<ClassesSearchWindow, PriraTor.iManageWork.RestApi.Models.Class>(searchWindow, context, settings.FormPosition, out PriraTor.iManageWork.RestApi.Models.Class document);
			// A null and a false dialog result both count as no selection and yield null.
			if (dialogResult.HasValue && dialogResult.Value)
			{
				return DialogUtil.ReturnFormatter.Format(document);
			}

			return null;
		}
	}

	/// <summary>
	/// Values that LoadSettings reads for one browse call; they are init-only, so they stay fixed
	/// once loaded.
	/// </summary>
	internal record BrowseMetadataSubClassesSettings
	{
		public bool AutoSearch { get; init; }

		public ISetting FormPosition { get; init; }

		public int MaxResults { get; init; }

		public string ParentDocumentClassName { get; init; }
	}
}
