using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;

internal class SuffixesList : IKfiBrowse
{
    private readonly Connector _connector;

    public SuffixesList(Connector connector)
    {
        _connector = connector;
    }

    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        return true;
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        // Since no hidden data is reported, GetFieldValues leaves hidden_values exactly as the
        // caller passed it.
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

            // The using declaration disposes the client when GetFieldValues returns, whether
            // normally or through the catch block.
            using var apiClient = clientFactory.CreateConstituentClient();

            context.Logger.LogInformation("Getting Suffixes list");

            // GetAwaiter().GetResult() waits for the Task.Run task and rethrows the original
            // exception unwrapped, so exc.Message below is the API failure itself.
            var titles = Task.Run(() => apiClient.SuffixesAsync()).GetAwaiter()
                .GetResult();

            // Clearing before filling makes the list hold only this call's suffixes, even if it
            // was filled before.
            display_values.Clear();

            foreach (var title in titles.Value)
            {
                display_values.Add(title);
            }

            return ActionResult.Ok;
        }
        catch (Exception exc)
        {
            // The full exception goes to the log, while only its message is shown to the user.
            context.Logger.LogWarning(exc, exc.ToString());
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
