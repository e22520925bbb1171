/*
 * Fills a self-linking drop-down with phone type names fetched from the constituent API. It
 * defines no settings and returns no hidden values, so only the display list is filled.
 * GetFieldValues does the fetch each time it is called, and ShowBrowseDialog throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using Task = System.Threading.Tasks.Task;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    /// <summary>
    /// Lookup phone types
    /// </summary>
    internal class PhoneTypesLookup : IKfiBrowse
    {
        /// <summary>
        /// Used with the connection settings to build the factory that creates the constituent
        /// client.
        /// </summary>
        private readonly Connector _connector;

        public PhoneTypesLookup(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Returns true without adding any settings, so there is nothing for the user to configure.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Only display values are produced, so hidden data is always reported absent.
            returns_hidden_data = false;
            return ActionResult.Ok;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.LookupSelfLinking;
            return ActionResult.Ok;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);
                using (var client = client_factory.CreateConstituentClient())
                {
                    context.Logger.LogInformation("Getting Phone Types list");

                    // Task.Run starts the async call on a thread-pool thread before this thread
                    // blocks on it. GetAwaiter().GetResult() rethrows the original exception
                    // rather than an AggregateException, so the catch below sees the real error.
                    var phone_types_task = Task.Run(() => client.PhonetypesAsync());
                    var result = phone_types_task.GetAwaiter().GetResult();

                    // Clearing first means repeated calls do not duplicate entries. hidden_values
                    // is never touched, which matches the no-hidden-data answer.
                    display_values.Clear();
                    // Each phone type string is added in the order the API returned it.
                    foreach (var phone_type in result.Value)
                    {
                        display_values.Add(phone_type);
                    }

                    return ActionResult.Ok;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, shown to the user and turned into an Error result rather
                // than thrown.
                context.Logger.LogWarning(ex, ex.ToString(), Array.Empty<object>());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // The list comes from GetFieldValues, so no browse dialog exists for this field.
            throw new NotSupportedException();
        }
    }
}
