/*
 * Fills a fixed single-line KFI field with the constituent code type names fetched from the
 * constituent API, as display values only, with no settings, no hidden data and no browse dialog.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;

internal class ConstituentCodeTypesLookup(Connector connector) : IKfiBrowse
{
    private readonly Connector _connector = connector;

    #region IKfiBrowse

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
        field_type = KfiFieldTypes.Single_Line_Fixed;
        return ActionResult.Success;
    }

    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        try
        {
            var factory = new ApiClientFactory(context, _connector, connection_settings);

            // The client is disposed once the names have been copied into the list.
            using (var client = factory.CreateConstituentClient())
            {
                context.Logger.LogInformation("Getting Constituent Code Types list");
                // The async call starts on a thread-pool thread and is then blocked on, so its
                // continuations do not need the synchronization context of the calling thread
                // while that thread waits.
                var result = Task.Run(() =>
                {
                    return client.ConstituentcodetypesAsync();
                }).GetAwaiter().GetResult();

                // Only the display values are replaced; hidden_values is left as passed, which
                // matches FieldReturnsHiddenData returning false.
                display_values.Clear();
                foreach (var value in result.Value)
                {
                    display_values.Add(value);
                }

                return ActionResult.Success;
            }

        }
        catch (Exception ex)
        {
            // GetResult rethrows the API's own exception, not an AggregateException, so the user
            // sees its message directly and Error is returned.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage(ex.Message);
            return ActionResult.Error;
        }
    }

    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        // This lookup offers no browse dialog and throws instead of returning an ActionResult.
        throw new NotSupportedException();
    }

    #endregion IKfiBrowse
}
