/*
 * Lets a user pick a OneDrive drive or item in a browse window and stores that item's serialised
 * id as a field value. SettingDefinitions registers a "Start at folder" setting and the browse
 * window options, and subscribes OnBrowseSetting to fill that setting through the same window,
 * limited to drives and folders. Both dialog paths read settings through LoadSettings, build a
 * graph client from the connector and open DialogUtil.ShowBrowseWindowForId at the stored root
 * folder. Exceptions are logged and shown to the user instead of being thrown.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Microsoft.OneDrive.UI;
using PriraTor.Connectors.Microsoft.OneDrive.UI.WPF;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Integrations.UI.BrowseWindow;


namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
	internal class BrowseFileSystem: IAsyncKfiBrowse
	{
		private readonly IFileSystemBrowseHandler _browseHandler;
		private readonly Connector _connector;
		/// <summary>
		/// This key registers the setting, reads its value and matches it in OnBrowseSetting, so
		/// all three uses must stay in step.
		/// </summary>
		private const string ROOT_FOLDER = "RootFolder";


		public BrowseFileSystem(Connector connector, IFileSystemBrowseHandler browse_handler)
		{
			_connector = connector;
			_browseHandler = browse_handler;
		}

		public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			kfi_field_settings.AddBrowseSetting(ROOT_FOLDER, "Start at folder",
				"Select the folder to start at when browsing for an item", ConnectorBrowseButtons.Custom);

			kfi_field_settings.AddBrowseWindowSettings();

			// The custom browse button on the root-folder setting is served by this handler, not
			// by ShowBrowseDialogAsync.
			kfi_field_settings.SettingBrowsing += OnBrowseSetting;
			return true;
		}

		private static BrowseSettings LoadSettings(ISettings action_settings)
		{
			// A missing or empty root folder becomes null, so the window gets null as its start
			// point rather than an empty string.
			return new BrowseSettings
			{
				BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(),
				RootFolder = string.IsNullOrEmpty(action_settings[ROOT_FOLDER].Value) ? null : action_settings[ROOT_FOLDER].Value,
			};
		}

		public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
			out bool returns_hidden_data)
		{
			returns_hidden_data = false;
			return ActionResult.Success;
		}

		public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
			out KfiFieldTypes field_type)
		{
			field_type = KfiFieldTypes.Hyperlinked;
			return ActionResult.Success;
		}

		public Task<ActionResult> ShowBrowseDialogAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values,
			List<string> hidden_values, CancellationToken cancellation_token)
		{

			try
			{
				var browse_settings = LoadSettings(kfi_field_settings);
				// Without a client no window is shown and the result is Error.
				if (!_connector.CreateClient(context, connection_settings, out var graph_client))
					return Task.FromResult(ActionResult.Error);
				
				// The field's browse lists whatever item types the injected handler supplies,
				// whereas the root-folder browse always lists drives and folders.
				var mediator = new OneDriveBrowseWindowMediator(context, graph_client, _browseHandler.ObjectDefinitions);

				context.Logger.LogInformation("Showing Browse Form");

				var (dialog_result, id) =
					DialogUtil.ShowBrowseWindowForId(context, mediator, browse_settings.RootFolder, browse_settings.BrowseWindowSettings);

				
				// dialog_result is a nullable bool, so false and null both end as Cancelled.
				if (dialog_result == true)
				{
					// Only display_values is replaced, with exactly one serialised id;
					// hidden_values stays as passed in, matching FieldReturnsHiddenData reporting
					// false.
					var ser_id = IdHandler.Serialise(id);
					display_values.Clear();
					display_values.Add(ser_id);
					return Task.FromResult(ActionResult.Success);
				}
				else
					return Task.FromResult(ActionResult.Cancelled);
			}
			catch (System.Exception e)
			{
				context.Logger.LogWarning(e, e.ToString());
				context.LogUserErrorMessage("ShowBrowseDialogAsync Ex: " + e.Message);
				return Task.FromResult(ActionResult.Error);
			}

		}

		public Task<ActionResult> GetFieldValuesAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
			List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
		{
			// Always Cancelled, so values come only from the dialog.
			return Task.FromResult(ActionResult.Cancelled);
		}

		private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
		{
			try
			{
				var browse_settings = LoadSettings(e.ActionSettings);
				if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var graph_client))
				{
					e.Cancel = true;
					return;
				}

				// Any other setting opens no window and falls through to Cancel = true.
				if (e.CurrentSetting.Id == ROOT_FOLDER)
				{
					var mediator = new OneDriveBrowseWindowMediator(e.Context, graph_client, new[] { BrowseTypes.DRIVE, BrowseTypes.FOLDER });

					e.Context.Logger.LogInformation("Showing Browse Form");

					var (dialog_result, id) =
						DialogUtil.ShowBrowseWindowForId(e.Context, mediator, browse_settings.RootFolder, browse_settings.BrowseWindowSettings);

					if (dialog_result == true)
					{
						e.NewValue = IdHandler.Serialise(id);
						e.Context.Logger.LogInformation($"Item returned = Drive Id: {id?.DriveId}, Item Id: {id?.ItemId}");
						return;
					}

				}

			}
			catch (System.Exception ex)
			{
				e.Context.Logger.LogWarning(ex, ex.ToString());
				e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
			}
			// Reached on every path except a confirmed root-folder pick, which returns early after
			// setting NewValue.
			e.Cancel = true;
		}

	}
}
