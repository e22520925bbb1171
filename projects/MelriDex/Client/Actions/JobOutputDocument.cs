/*
 * Lets the user save a document through a service client, with settings that remember the chosen
 * folder and the window positions. SettingDefinitions declares the folder settings and hidden
 * position settings, and hooks folder browsing. OnSettingBrowsing and OutputDocument each get a
 * client from the connector, dispose it when done, and on an exception log it, tell the user and
 * cancel or fail. OutputDocument fills a view model from the stored settings and any earlier
 * document reference, then shows it. On confirmation it writes the folder choice back into the
 * settings and adds the saved document id to the references.
 */
using PriraTor.Connectors.MelriDex.Common;
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.MelriDex.UI.ViewModels;
using PriraTor.Connectors.MelriDex.UI.Views;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System.Windows.Forms;

namespace PriraTor.Connectors.MelriDex.Client.Actions
{
	/// <summary>
	/// Implementation of a job processing action - Output Document
	/// </summary>
	class JobOutputDocument : IJobOutputDocument, IActionProvider
	{
		/// <summary>
		/// Setting keys; LAST_FOLDER and REUSE_LAST_FOLDER are both read before the dialog and
		/// written back after it.
		/// </summary>
		private const string DEFAULT_FOLDER = "DefaultFolder";
		private const string REUSE_LAST_FOLDER = "ReuseLastFolder";
		private const string LAST_FOLDER = "LastFolder";
		private const string OUTPUT_WINDOW_POSITION = "OutputWindowPosition";
		private const string NEW_DOCUMENT_WINDOW_POSITION = "NewDocumentWindowPosition";
		private const string BROWSE_FORM_POSITION = "BrowseFormPosition";
		private const string WORKFLOW_FORM_POSITION = "WorkflowFormPosition";

		private readonly ConnectorBase _connector;

		public JobOutputDocument(ConnectorBase connector)
		{
			_connector = connector ?? throw new System.ArgumentNullException(nameof(connector));
		}

		public bool SettingDefinitions(IContext context, ISettings setting_definitions)
		{
			setting_definitions.AddBrowseSetting(DEFAULT_FOLDER, "Default Folder", "Select a folder to be shown as the default Output Path when the Output Form is displayed.");
			setting_definitions.AddCheckBoxSetting(REUSE_LAST_FOLDER, "Reuse Last Folder", "Restore the last folder path.");
			setting_definitions.AddBrowseSetting(LAST_FOLDER, "Last Folder", "The last folder path.");
			setting_definitions.AddTextSetting(OUTPUT_WINDOW_POSITION, "Output Window Position");
			// Position settings are stored but hidden from the user; they are handed to the window
			// manager and the view model so window placement can be kept between runs.
			setting_definitions[OUTPUT_WINDOW_POSITION].Visible = false;
			setting_definitions.AddTextSetting(NEW_DOCUMENT_WINDOW_POSITION, "New Document Window Position");
			setting_definitions[NEW_DOCUMENT_WINDOW_POSITION].Visible = false;
			setting_definitions.AddTextSetting(BROWSE_FORM_POSITION, "Browse Form Position");
			setting_definitions[BROWSE_FORM_POSITION].Visible = false;
			setting_definitions.AddTextSetting(WORKFLOW_FORM_POSITION, "Workflow Form Position");
			setting_definitions[WORKFLOW_FORM_POSITION].Visible = false;

			// Removing before adding keeps a single subscription even if SettingDefinitions runs
			// more than once on the same settings object.
			setting_definitions.SettingBrowsing -= OnSettingBrowsing;
			setting_definitions.SettingBrowsing += OnSettingBrowsing;

			return true;
		}

		private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
		{
			try
			{
				(ActionResult result, Library.ServiceClient client) = _connector.GetOrCreateClient(e.Context, e.ConnectionSettings);

				// Without a client no folder can be browsed, so the edit is cancelled and the
				// setting keeps its old value.
				if (result != ActionResult.Success)
				{
					e.Cancel = true;
					return;
				}

				using (client)
				{
					// Only folders can be picked, in non-association mode, with an empty root
					// path.
					var options = new ChooseFolderDialogOptions { CanSelectDocument = false, CanSelectFolder = true, RootFolderPath = "", ForAssociations = false };

					using (var form = new ChooseFolder_Form(e.Context, client, options))
					{
						e.Context.Logger.LogInformation("Showing ChooseFolder_Form");

						// The host window handle is wrapped so the dialog is owned by the host
						// window.
						if (form.ShowDialog(new SimpleNativeWindow(e.Context.OwnerWindowHandle)) == DialogResult.OK)
						{
							e.Context.Logger.LogInformation("User selected folder '" + form.SelectedPath + "'");
							e.NewValue = form.SelectedPath;
						}
						else
						{
							e.Context.Logger.LogInformation("User cancelled folder selection");
							e.Cancel = true;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				e.Context.Logger.LogWarning(ex, ex.ToString());
				e.Context.LogUserErrorMessage(ex.Message);
				e.Cancel = true;
			}
		}

		public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, Sdk.Core.IDocumentReferenceCollection document_references, IDocumentInfo document_info)
		{
			try
			{
				(ActionResult result, Library.ServiceClient client) = _connector.GetOrCreateClient(context, connection_settings);

				if (result != ActionResult.Success)
				{
					return result;
				}

				using (client)
				{
					var view = new OutputDocumentView();

					var default_folder_path = output_settings[DEFAULT_FOLDER].Value;

					var viewModel = new OutputDocumentViewModel(context, client, document_path, default_folder_path, view);

					view.DataContext = viewModel;

					// NewDocument is the default; it becomes NewVersion only when a previous
					// document id is found and the view model accepts it. For example, a previous
					// reference to id 42 that TrySetDocumentById accepts switches the method to
					// NewVersion.
					viewModel.SaveMethod = OutputDocumentMethods.NewDocument;

					viewModel.NewDocumentWindowPosition = output_settings[NEW_DOCUMENT_WINDOW_POSITION];
					viewModel.BrowseFormPosition = output_settings[BROWSE_FORM_POSITION];
					viewModel.WorkflowFormPosition = output_settings[WORKFLOW_FORM_POSITION];

					// This runs after the view model is built with the default folder, so a stored
					// last folder replaces the default path.
					if (output_settings[REUSE_LAST_FOLDER].Checked)
					{
						viewModel.ReuseFolderPath = true;
						viewModel.FolderPath = output_settings[LAST_FOLDER].Value;
					}

					if (context.PreviousDocumentReferences.TryGetDocumentId(context.Logger, out int document_id))
					{
						if (viewModel.TrySetDocumentById(document_id))
						{
							viewModel.SaveMethod = OutputDocumentMethods.NewVersion;
						}
					}

					context.Logger.LogInformation("Showing Output Document view");

					var position_setting = output_settings[OUTPUT_WINDOW_POSITION];

					var dialog_result = context.GetService<IWindowManager>().ShowDialog(view, position_setting, context.OwnerWindowHandle, WindowStartupLocation.CenterOwner);

					// ShowDialog gives a nullable bool; only true counts as saved, while false or
					// null returns Cancelled and leaves the settings unchanged.
					if (dialog_result == true)
					{
						output_settings[REUSE_LAST_FOLDER].Checked = viewModel.ReuseFolderPath;
						output_settings[LAST_FOLDER].Value = viewModel.FolderPath;

						// If no id was saved, GetValueOrDefault adds 0.
						document_references.AddDocumentId(viewModel.SavedDocumentId.GetValueOrDefault());

						return ActionResult.Success;
					}

					return ActionResult.Cancelled;
				}
			}
			catch (System.Exception ex)
			{
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("OutputDocument Ex: " + ex.Message);
				return ActionResult.Failure;
			}
		}
	}
}
