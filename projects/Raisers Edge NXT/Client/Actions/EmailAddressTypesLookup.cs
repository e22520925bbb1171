/*
 * Fills a field's display list with the email address type names that the constituent API returns.
 * The field is a plain list: no settings, no hidden values and no browse dialog. GetFieldValues
 * creates a constituent client, waits for the email-address-types call and copies each returned
 * name into the display values. Any failure is logged, shown to the user and turned into
 * ActionResult.Error.
 */
using System.Collections.Generic;
using PriraTor.Connectors.RaisersEdgeNxt.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    internal class EmailAddressTypesLookup : IKfiBrowse
    {
        #region Constructors

        private readonly Connector _connector;

        public EmailAddressTypesLookup(Connector connector)
        {
            _connector = connector;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds no settings of its own and reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            return true;
        }

        /// <summary>
        /// Hidden values are never produced, so GetFieldValues leaves hidden_values as it was
        /// passed in.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.mpList;
            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);

                using (var client = client_factory.CreateConstituentClient())
                {
                    context.Logger.LogInformation("Getting Email Address Types list");

                    // The async call runs on the thread pool, and this thread blocks until the
                    // result is ready, because the interface method is synchronous.
                    var response = Task.Run(() => client.EmailaddresstypesAsync()).GetAwaiter().GetResult();

                    // Clearing first means repeated calls replace the list rather than append to
                    // it, and an empty response leaves an empty list.
                    display_values.Clear();

                    foreach(var item in response.Value)
                    {
                        display_values.Add(item);
                    }
                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from creating the client, the API call or the copy all end here, get
                // logged in full and reach the user as the message only.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // A list-type field has no browse dialog, so this entry point always throws.
            throw new System.NotSupportedException();
        }

        #endregion
    }
}
