/*
 * Lets a user choose an upload mode name through UploadModeExtensions.PickUploadModeName and
 * stores it as the field's single display value. It defines no settings and uses neither
 * connection settings nor a graph client. A null pick means Cancelled, an exception is logged,
 * shown to the user and returned as Error, and GetFieldValuesAsync always returns Cancelled.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;


namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
	internal class BrowseUploadMode : IAsyncKfiBrowse
	{
		public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			// There are no field settings to add, so true is returned straight away.
			return true;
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
				var ser_id = UploadModeExtensions.PickUploadModeName(context);
				// A null name means no mode was picked, and display_values is left untouched.
				if (ser_id != null)
				{
					// Clearing first leaves exactly one value, the picked name, even when the list
					// already held entries.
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
			// Values are never produced here, only through the dialog.
			return Task.FromResult(ActionResult.Cancelled);
		}

	}
}
