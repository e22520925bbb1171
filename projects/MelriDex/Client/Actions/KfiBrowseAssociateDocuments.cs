/*
 * Provides a hidden indexing field whose value is a serialised list of document associations that
 * the user picks from a folder browser. SettingDefinitions declares a root folder setting and a
 * hidden form position, and hooks browsing so the root folder can be chosen in a folder picker.
 * ShowBrowseDialog opens the chooser in association mode under that root and writes the result
 * into the first display value, either appending to it or replacing it. The field reports itself
 * as Hidden with no hidden data, and GetFieldValues always fails.
 */
using PriraTor.Connectors.MelriDex.Common;
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PriraTor.Connectors.MelriDex.Client.Actions
{
	/// <summary>
	/// Implementation of a document indexing KFI - Browse Associate Documents
	/// </summary>
	class KfiBrowseAssociateDocuments : IKfiBrowse, IActionProvider
	{
		private const string ROOT_FOLDER = "RootFolder";
		private const string BROWSE_FORM_POSITION = "BrowseFormPosition";

		private readonly ConnectorBase _connector;

		public KfiBrowseAssociateDocuments(ConnectorBase connector)
		{
			_connector = connector ?? throw new System.ArgumentNullException(nameof(connector));
		}

		public bool SettingDefinitions(IContext context, ISettings setting_definitions)
		{
			setting_definitions.AddBrowseSetting(ROOT_FOLDER, "Root Folder", "Sets the root folder path to navigate for documents to associate.");
			setting_definitions.AddTextSetting(BROWSE_FORM_POSITION, "Browse Form Position");
			setting_definitions[BROWSE_FORM_POSITION].Visible = false;

			// Removing the handler first prevents a duplicate subscription when the definitions
			// are built again.
			setting_definitions.SettingBrowsing -= OnSettingBrowsing;
			setting_definitions.SettingBrowsing += OnSettingBrowsing;

			return true;
		}

		private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
		{
			try
			{
				(ActionResult result, Library.ServiceClient client) = _connector.GetOrCreateClient(e.Context, e.ConnectionSettings);

				if (result != ActionResult.Success)
				{
					e.Cancel = true;
					return;
				}

				using (client)
				{
					// Only RootFolder gets a picker; any other setting id, or a dialog that does
					// not return OK, falls through to the cancel below.
					if (e.CurrentSetting.Id == ROOT_FOLDER)
					{
						var options = new ChooseFolderDialogOptions
						{
							CanSelectDocument = false,
							CanSelectFolder = true,
							FilterFileTypes = null,
							RootFolderPath = "",
							ForAssociations = false,
						};

						using (var form = new ChooseFolder_Form(e.Context, client, options))
						{
							if (form.ShowDialog() == DialogResult.OK)
							{
								e.NewValue = form.SelectedPath;
								return;
							}
						}
					}

					e.Cancel = true;
				}
			}
			catch (System.Exception ex)
			{
				e.Context.Logger.LogWarning(ex, ex.ToString());
				e.Context.LogUserErrorMessage(ex.Message);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Because no hidden data is reported, ShowBrowseDialog fills only display_values and never
		/// touches hidden_values.
		/// </summary>
		public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
		{
			returns_hidden_data = false;

			return ActionResult.Success;
		}

		public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
		{
			field_type = KfiFieldTypes.Hidden;

			return ActionResult.Success;
		}

		public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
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
					// Only documents can be chosen here. Placeholders in the stored root folder
					// are resolved first, so the picker opens at the expanded path.
					var options = new ChooseFolderDialogOptions
					{
						CanSelectDocument = true,
						CanSelectFolder = false,
						FilterFileTypes = null,
						RootFolderPath = context.ReplacePlaceholders(kfi_field_settings[ROOT_FOLDER].Value),
						ForAssociations = true,
					};

					context.Logger.LogDebug("Searching for files to associate. Root Folder = " + options.RootFolderPath);

					using (var form = new ChooseFolder_Form(context, client, options))
					{
						var position = kfi_field_settings[BROWSE_FORM_POSITION];

						if (context.GetService<IWindowManager>().ShowDialog(form, position, context.OwnerWindowHandle, WindowStartupLocation.CenterOwner) == DialogResult.OK)
						{
							var associatedDocumentPath = new Library.AssociatedDocument
							{
								AssociatedDocumentPath = form.SelectedPath,
								AssociationType = form.SelectedAssociationType,
							};

							// A non-empty first entry means associations already exist, so the
							// user is asked what to do. Yes joins the new one onto the existing
							// text, No replaces it, and Cancel leaves it unchanged but still
							// returns Success.
							if (display_values.Any() && !string.IsNullOrEmpty(display_values[0]))
							{
								var overwriteDialogResult = MessageBox.Show("Would you like to append this association to the existing list?" + "\n" +
									 "(Yes=Append, No=Overwrite)", "Overwrite?", MessageBoxButtons.YesNoCancel);

								switch (overwriteDialogResult)
								{
									case DialogResult.Yes:
										display_values[0] = AssociateDocumentSerialiser.Join(display_values[0], associatedDocumentPath);
										break;
									case DialogResult.No:
										display_values[0] = AssociateDocumentSerialiser.Serialise(associatedDocumentPath);
										break;
								}
							}
							else
							{
								// For an empty list, or an empty first entry, the list is cleared
								// so it ends up holding exactly one serialised association.
								display_values.Clear();
								display_values.Add(AssociateDocumentSerialiser.Serialise(associatedDocumentPath));
							}

							return ActionResult.Success;
						}
					}

					return ActionResult.Cancelled;
				}
			}
			catch (System.Exception ex)
			{
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("Browse associations failed. Error = " + ex.Message);
				return ActionResult.Failure;
			}
		}

		public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
		{
			// Field values come only from ShowBrowseDialog; this path always returns Failure.
			return ActionResult.Failure;
		}
	}
}
