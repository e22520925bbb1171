/*
 * Fills a combo field's choices with suffix names fetched from the constituent API.
 * GetKfiFieldType and FieldReturnsHiddenData describe the field as a combo with display values
 * only. GetFieldValues builds a fresh API client from the connection settings on each call and
 * blocks for the result. It returns ActionResult.Error with a logged message if anything fails.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;

internal class RelationshipTypesLookup : IKfiBrowse
{
    private readonly Connector _connector;

    public RelationshipTypesLookup(Connector connector)
    {
        _connector = connector;
    }

    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        return true;
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        // Because this stays false, GetFieldValues never writes hidden_values.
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

            // The client is disposed at method exit, including when the catch path runs.
            using var apiClient = clientFactory.CreateConstituentClient();

            context.Logger.LogInformation("Getting relationship types");

            // Task.Run plus GetAwaiter().GetResult() blocks this thread until the request finishes
            // and rethrows its exception without wrapping it in AggregateException.
            var titles = Task.Run(() => apiClient.RelationshiptypesAsync()).GetAwaiter()
                .GetResult();

            // Clearing first means a repeated call replaces earlier entries instead of appending
            // duplicates.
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
            // The user sees only the exception message, while the log above keeps the full
            // details.
            context.LogUserErrorMessage(exc.Message);
            return ActionResult.Error;
        }
    }

    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values,
        List<string> hidden_values)
    {
        throw new NotSupportedException();
    }
}
