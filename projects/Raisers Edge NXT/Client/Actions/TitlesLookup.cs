/*
 * Supplies title names from the constituent API as the options of a combo field without hidden
 * values. GetFieldValues creates a client from the connection settings for each call, waits
 * synchronously for the titles, and copies them into display_values. Errors are logged and
 * reported as ActionResult.Error instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;

internal class TitlesLookup : IKfiBrowse
{
    private readonly Connector _connector;

    public TitlesLookup(Connector connector)
    {
        _connector = connector;
    }

    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        return true;
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        // With hidden data off, only display_values is filled, and hidden_values is never touched.
        returns_hidden_data = false;

        return ActionResult.Ok;
    }

    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
        out KfiFieldTypes field_type)
    {
        field_type = KfiFieldTypes.Combo;

        return ActionResult.Ok;
    }

    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values,
        List<string> hidden_values)
    {
        try
        {
            var clientFactory = new ApiClientFactory(context, _connector, connection_settings);

            // Disposal happens when the method returns, so a failed request still releases the
            // client.
            using var apiClient = clientFactory.CreateConstituentClient();

            context.Logger.LogInformation("Getting Titles list");

            // The task's result is awaited by blocking, and GetResult rethrows the original
            // exception rather than an AggregateException, so the catch reports the real cause.
            var titles = Task.Run(() => apiClient.TitlesAsync()).GetAwaiter()
                .GetResult();

            // Previous contents are dropped so that the list reflects only the titles just
            // fetched.
            display_values.Clear();

            foreach (var title in titles.Value)
            {
                display_values.Add(title);
            }

            return ActionResult.Ok;
        }
        catch (Exception exc)
        {
            context.Logger.LogWarning(exc, exc.ToString());
            context.LogUserErrorMessage(exc.Message);
            return ActionResult.Error;
        }
    }

    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values,
        List<string> hidden_values)
    {
        // This throws NotSupportedException instead of returning an ActionResult, and nothing here
        // catches it.
        throw new NotSupportedException();
    }
}
