/*
 * Forwards browse calls for a KFI field to a remote service and adapts the replies to the SDK's
 * synchronous and asynchronous method shapes. Each of the four request methods builds a request
 * that carries the handler-supplied request context, this provider's connector and action ids, and
 * both settings sets mapped to contract values. It then sends the request through the shared
 * client handler and throws if the transport result failed. Any user error messages are appended
 * to the caller's context, and the contract action result is mapped back to the SDK type.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;
using ContractActionResult = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ActionResult;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

internal sealed class KfiBrowseClient : IAsyncKfiBrowse
{
    /// <summary>
    /// Supplies the ConnectorId and ActionId stamped on every outgoing request, and is also the
    /// identity the client handler is created for.
    /// </summary>
    private readonly ActionProviderIdentity _identity;
    private readonly ActionProviderClientHandler<IKfiBrowseService> _clientHandler;
    /// <summary>
    /// A single mapper instance is reused by all calls to turn connection and browse settings into
    /// contract values.
    /// </summary>
    private readonly ConnectorSettingMapper _settingMapper = new();

    public KfiBrowseClient(ActionProviderIdentity identity, ActionProviderClientHandlerFactory client_handler_factory)
    {
        _identity = identity;
        // The handler is created once per client and bound to this identity, so every call goes
        // through the same handler.
        _clientHandler = client_handler_factory.Create<IKfiBrowseService>(identity);
    }

    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        // Builds no request of its own: setting definitions are resolved entirely by the client
        // handler.
        return _clientHandler.SettingDefinitions(context, setting_definitions);
    }

    /// <summary>
    /// An out parameter cannot be assigned inside a lambda, so the lambda returns a tuple and the
    /// flag is copied into the out parameter only after ExecuteRequest returns.
    /// </summary>
    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        (ActionResult action_result, bool returns_hidden_data_value) = _clientHandler.ExecuteRequest(context, (client, request_context) =>
        {
            var request = new FieldReturnsHiddenDataRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                BrowseSettings = _settingMapper.MapToValue(kfi_field_settings)
            };

            Result<FieldReturnsHiddenDataResult> response = client.FieldReturnsHiddenData(request);
            // Throwing here on a failed transport result is what lets the following lines read
            // response.Value.
            response.ThrowIfFailed();

            // User error messages are appended whenever present, even when the action result is
            // not a success.
            if (response.Value.UserErrorMessages is not null)
                context.AppendUserErrorMessages(response.Value.UserErrorMessages);

            return (ActionResultMapper.Map(response.Value.ActionResult), response.Value.ReturnsHiddenData);
        });

        returns_hidden_data = returns_hidden_data_value;

        return action_result;
    }

    public async Task<ActionResult> GetFieldValuesAsync(
        IContext context,
        ISettings connection_settings,
        ISettings kfi_field_settings,
        List<string> display_values,
        List<string> hidden_values,
        CancellationToken cancellation_token)
    {
        return await _clientHandler.ExecuteRequestAsync(context, async (client, request_context) =>
        {
            var request = new GetFieldValuesRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                BrowseSettings = _settingMapper.MapToValue(kfi_field_settings),
                DisplayValues = display_values.ToArray(),
                HiddenValues = hidden_values.ToArray(),
            };

            Result<GetFieldValuesResult> response = await client.GetFieldValuesAsync(request, cancellation_token);
            response.ThrowIfFailed();

            if (response.Value.UserErrorMessages is not null)
                context.AppendUserErrorMessages(response.Value.UserErrorMessages);

            // The caller's lists are replaced only on success; for any other result they keep
            // their input values. For example, input display ["a"] with a successful reply whose
            // DisplayValues is null leaves display_values empty, because of the empty-collection
            // fallback.
            if (response.Value.ActionResult == ContractActionResult.Success)
            {
                display_values.Clear();
                display_values.AddRange(response.Value.DisplayValues ?? []);

                hidden_values.Clear();
                hidden_values.AddRange(response.Value.HiddenValues ?? []);
            }

            return ActionResultMapper.Map(response.Value.ActionResult);
        });
    }

    /// <summary>
    /// Uses the same tuple-then-out pattern as FieldReturnsHiddenData, returning the mapped action
    /// result together with the mapped field type.
    /// </summary>
    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
    {
        (ActionResult action_result, KfiFieldTypes field_type_value) = _clientHandler.ExecuteRequest(context, (client, request_context) =>
        {
            var request = new GetKfiFieldTypeRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                BrowseSettings = _settingMapper.MapToValue(kfi_field_settings),
            };

            Result<GetKfiFieldTypeResult> response = client.GetKfiFieldType(request);
            response.ThrowIfFailed();

            if (response.Value.UserErrorMessages is not null)
                context.AppendUserErrorMessages(response.Value.UserErrorMessages);

            // The field type is mapped whatever the action result is, so the out value is set even
            // when the action did not succeed.
            var type = KfiFieldTypesMapper.Map(response.Value.FieldType);

            return (ActionResultMapper.Map(response.Value.ActionResult), type);
        });

        field_type = field_type_value;

        return action_result;
    }

    public async Task<ActionResult> ShowBrowseDialogAsync(
        IContext context,
        ISettings connection_settings,
        ISettings kfi_field_settings,
        List<string> display_values,
        List<string> hidden_values,
        CancellationToken cancellation_token)
    {
        return await _clientHandler.ExecuteRequestAsync(context, async (client, request_context) =>
        {
            var request = new ShowBrowseDialogRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                BrowseSettings = _settingMapper.MapToValue(kfi_field_settings),
                DisplayValues = display_values.ToArray(),
                HiddenValues = hidden_values.ToArray(),
            };

            Result<ShowBrowseDialogResult> response = await client.ShowBrowseDialogAsync(request, cancellation_token);
            response.ThrowIfFailed();

            if (response.Value.UserErrorMessages is not null)
                context.AppendUserErrorMessages(response.Value.UserErrorMessages);

            // As in GetFieldValuesAsync, the dialog's selection overwrites the caller's lists only
            // on success, and a null array in the reply becomes an empty list.
            if (response.Value.ActionResult == ContractActionResult.Success)
            {
                display_values.Clear();
                display_values.AddRange(response.Value.DisplayValues ?? []);

                hidden_values.Clear();
                hidden_values.AddRange(response.Value.HiddenValues ?? []);
            }

            return ActionResultMapper.Map(response.Value.ActionResult);
        });
    }
}
