/*
 * Forwards each upload-document operation of one connector action to an IUploadDocumentService,
 * with the action identified by the ActionProviderIdentity given at construction. Each public
 * method except SettingDefinitions defines a local function that does three things: it maps the
 * caller's settings, field sets and custom fields into a request contract, calls the service, and
 * maps the reply back onto the caller's objects and an ActionResult. That local function is handed
 * to the client handler built from the factory, which supplies the service client and the
 * RequestContext. One ConnectorSettingMapper instance is shared by every call on this object.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;
using ContractActionResult = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ActionResult;

namespace PriraTor.Integrations.Connectors.Client.Grpc;


internal sealed class UploadDocumentClient : IAsyncUploadDocument
{
    private readonly ActionProviderIdentity _identity;
    /// <summary>
    /// Created once per instance for the IUploadDocumentService contract and this identity; every
    /// operation goes through it.
    /// </summary>
    private readonly ActionProviderClientHandler<IUploadDocumentService> _clientHandler;
    private readonly ConnectorSettingMapper _settingMapper = new();

    public UploadDocumentClient(ActionProviderIdentity identity, ActionProviderClientHandlerFactory client_handler_factory)
    {
        _identity = identity;
        _clientHandler = client_handler_factory.Create<IUploadDocumentService>(identity);
    }

    /// <inheritdoc />
    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        // Passed straight to the handler; no request contract is built here.
        return _clientHandler.SettingDefinitions(context, setting_definitions);
    }
    
    /// <inheritdoc />
    public ActionResult BrowseStaticFieldValue(
        IContext context, 
        ISettings connection_settings, 
        ISettings upload_settings, 
        IFieldSet current_field_set, 
        string field_name, 
        ref string field_value)
    {
        // A ref parameter cannot be captured by a local function, so the incoming value is copied
        // here and the new value comes back through the tuple instead.
        var current_value = field_value;

        // init local function:
        (ActionResult, string) ExecuteRequest(IUploadDocumentService client, RequestContext request_context)
        {
            var request = new BrowseStaticFieldValueRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                UploadSettings = _settingMapper.MapToValue(upload_settings),
                RootFieldSet = FieldSetMapper.Map(current_field_set.Root ?? current_field_set),
                CurrentFieldSet = FieldSetMapper.Map(current_field_set),
                FieldName = field_name,
                CurrentValue = current_value
            };
                
            var reply = client.BrowseStaticFieldValue(request);
            // ThrowIfFailed is called before Value is read; user error messages are appended to
            // the caller's context only when the reply supplies a list.
            reply.ThrowIfFailed();
            if (reply.Value.UserErrorMessages != null)
                context.AppendUserErrorMessages(reply.Value.UserErrorMessages);

            var new_value = reply.Value.NewValue;

            // Returns the mapped result and the new value together because the local function
            // cannot assign field_value itself.
            return (ActionResultMapper.Map(reply.Value.ActionResult), new_value);
        }

        var result = _clientHandler.ExecuteRequest(context, ExecuteRequest);
        
        // Reached only once the handler returns; field_value takes whatever NewValue the reply
        // carried, whether or not the mapped result is a success.
        field_value = result.Item2;
        
        return result.Item1;
    }

    /// <inheritdoc />
    public ActionResult GetBuiltinUploadFields(
        IContext context, 
        ISettings connection_settings, 
        ISettings upload_settings, 
        IFieldSetDefinition upload_field_set)
    {
        // init local function:
        ActionResult ExecuteRequest(IUploadDocumentService client, RequestContext request_context)
        {
            var request = new GetBuiltInUploadFieldsRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                UploadSettings = _settingMapper.MapToValue(upload_settings)
            };
                
            // A synchronous call, unlike the two Async operations, which also pass the caller's
            // cancellation token.
            var reply = client.GetBuiltinUploadFields(request);
            reply.ThrowIfFailed();

            // The definition in the reply is written into the caller's upload_field_set rather
            // than returned.
            FieldSetDefinitionMapper.MapTo(reply.Value.FieldSetDefinition, upload_field_set);
            
            return ActionResultMapper.Map(reply.Value.ActionResult);
        }

        return _clientHandler.ExecuteRequest(context, ExecuteRequest);
    }

    /// <inheritdoc />
    public async Task<ActionResult> GetCustomUploadFieldsAsync(
        IContext context,
        ISettings connection_settings, 
        ISettings upload_settings, 
        IFieldSet current_field_set,
        ICustomFields custom_fields,
        CancellationToken cancellation_token)
    {
        // init local function:
        async Task<ActionResult> ExecuteRequest(IUploadDocumentService client, RequestContext request_context)
        {
            var request = new GetCustomUploadFieldsRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                UploadSettings = _settingMapper.MapToValue(upload_settings),
                RootFieldSet = FieldSetMapper.Map(current_field_set.Root ?? current_field_set),
                CurrentFieldSet = FieldSetMapper.Map(current_field_set),
                CustomFields = CustomFieldsMapper.Map(custom_fields)
            };
                
            var reply = await client.GetCustomUploadFieldsAsync(request, cancellation_token);
            reply.ThrowIfFailed();
            if (reply.Value.UserErrorMessages != null)
                context.AppendUserErrorMessages(reply.Value.UserErrorMessages);

            // Custom fields are merged only when the service reports Succeeded; for any other
            // result the caller's collection is left as it was and only the mapped result comes
            // back.
            if (reply.Value.ActionResult == ContractActionResult.Succeeded)
            {
                // Add any new custom fields to the object model as specified in this custom user fields lookup:
                foreach (var field in reply.Value.CustomFields.Fields ?? [])
                    if (!custom_fields.Contains(field.Name))
                        CustomFieldsMapper.AppendTo(field, custom_fields);
                
                // Field sets are merged after the fields by the same rule, with a null list
                // treated as empty.
                foreach (var field_set in reply.Value.CustomFields.FieldSets ?? [])
                    if (!custom_fields.Contains(field_set.Name))
                        CustomFieldsMapper.AppendTo(field_set, custom_fields);
            }
            
            return ActionResultMapper.Map(reply.Value.ActionResult);
        }
                
        return await _clientHandler.ExecuteRequestAsync(context, ExecuteRequest);
    }

    /// <inheritdoc />
    public async Task<ActionResult> UploadDocumentAsync(
        IContext context,
        ISettings connection_settings, 
        ISettings upload_settings, 
        IFieldSet upload_field_set, 
        string document_path, 
        string index_file_path, 
        IDocumentReferenceCollection document_references,
        IDocumentInfo? document_info,
        CancellationToken cancellation_token)
    {
        // init local function:
        async Task<ActionResult> ExecuteRequest(IUploadDocumentService client, RequestContext request_context)
        {
            // Unlike the browse and custom-field requests, no root field set is sent, only the
            // upload field set itself, and the document and index file are passed as paths.
            var request = new UploadDocumentRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                UploadSettings = _settingMapper.MapToValue(upload_settings),
                DocumentPath = document_path,
                IndexFilePath = index_file_path,
                FieldSet = FieldSetMapper.Map(upload_field_set)
            };
                
            var reply = await client.UploadDocumentAsync(request, cancellation_token);
            reply.ThrowIfFailed();
            if (reply.Value.UserErrorMessages != null)
                context.AppendUserErrorMessages(reply.Value.UserErrorMessages);

            // A null DocumentReferences list is mapped as empty; the references are written into
            // the caller's document_references collection.
            DocumentReferenceMapper.MapTo(reply.Value.DocumentReferences ?? [], document_references);

            return ActionResultMapper.Map(reply.Value.ActionResult);
        }

        return await _clientHandler.ExecuteRequestAsync(context, ExecuteRequest);
    }
}
