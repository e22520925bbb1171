/*
 * Supplies the values of a lookup field by fetching the list of action types from the constituent
 * API and copying it into the display list. The settings, hidden-data and field-type methods
 * return fixed answers: settings are accepted, no hidden data is returned, and the field is a
 * lookup. GetFieldValues builds a new API client from the connection settings on each call and
 * blocks until the async request finishes. Any exception is logged, its message is shown to the
 * user, and Fail is returned. The browse dialog is not supported and throws.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

#nullable enable

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    internal class ActionTypesLookup : IKfiBrowse
    {
        /// <summary>
        /// Handed to the client factory on each values request, together with that call's
        /// connection settings.
        /// </summary>
        private readonly Connector _connector;

        public ActionTypesLookup(Connector connector)
        {
            _connector = connector;
        }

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
            field_type = KfiFieldTypes.Lookup;

            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // A factory and client are built per call, so the current connection settings are
                // used every time values are requested.
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);

                using (var client = client_factory.CreateConstituentClient())
                {
                    context.Logger.LogInformation("Getting Action Types list");

                    // Task.Run starts the async call on the thread pool and
                    // GetAwaiter().GetResult() blocks until it is done, so a failure surfaces as
                    // the original exception, not an AggregateException, and lands in the catch
                    // below.
                    var result = Task.Run(() => client.ActiontypesAsync()).GetAwaiter().GetResult();

                    // Cleared first so a repeated call replaces the list instead of appending a
                    // second copy; hidden_values is left untouched.
                    display_values.Clear();

                    foreach (var item in result.Value)
                    {
                        display_values.Add(item);
                    }

                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, while the user sees only the shorter
                // message.
                context.Logger.LogWarning(ex, "{error}", ex.ToString());

                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Fail;
            }
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new NotSupportedException();
        }
    }
}
