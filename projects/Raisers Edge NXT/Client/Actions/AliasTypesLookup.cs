/*
 * Supplies the alias types from the constituent API as the values of a free-form list field.
 * GetFieldValues fetches the list on each call and replaces the display values. Only display
 * values are filled; hidden values are not used, as FieldReturnsHiddenData reports. There is no
 * browse dialog, so ShowBrowseDialog throws.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
	class AliasTypesLookup : IKfiBrowse
	{
        private readonly Connector _connector;

        public AliasTypesLookup(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// No field settings are defined; returning true reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			return true;
		}

		public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
		{
			returns_hidden_data = false;
			return ActionResult.Success;
		}

		public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
		{
			// With a free-form list, the fetched alias types are offered as choices.
			field_type = KfiFieldTypes.FreeFormList;
			return ActionResult.Success;
		}

		/// <summary>
		/// Returns Success with display_values holding the fetched alias types, or Error after
		/// logging. hidden_values is never touched.
		/// </summary>
		public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
		{
            try
            {
                var factory = new ApiClientFactory(context, _connector, connection_settings);

                using (ConstituentClient client = factory.CreateConstituentClient())
                {
                    context.Logger.LogInformation($"Getting Alias Types list");

                    // The interface is synchronous, so the async call runs on the thread pool and
                    // this thread blocks until it completes.
                    var aliastypes = Task.Run(() => client.AliastypesAsync()).GetAwaiter().GetResult();
                    
                    // Clearing first means repeated calls replace the list instead of appending to
                    // it.
                    display_values.Clear();

                    foreach(var item in aliastypes.Value)
                    {
                        display_values.Add(item);
                    }

                    return ActionResult.Success;
                }
            }
            catch (Exception exception)
            {
                // Errors are logged with full detail, shown to the user as the message, and
                // reported as Error.
                context.Logger.LogWarning(exception, exception.ToString());
                context.LogUserErrorMessage(exception.Message);
                return ActionResult.Error;
            }
        }

		public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
		{
			// Throws NotSupportedException, because this field has no browse dialog.
			throw new NotSupportedException();
		}
	}
}
