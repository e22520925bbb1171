/*
 * Wraps the plugin host's remote upload service as synchronous calls. Each member gets a client
 * from the factory and builds a request with a request context created for that call. Host
 * parameter and field arrays are mapped to gRPC contracts, with null arrays sent as empty, and
 * ThrowIfFailed runs before the reply is read. Replies are mapped back into ref arguments, user
 * error messages in a reply are published, and most methods return the plugin's integer status.
 * ResultExtensions turns a failed Result into a plain Exception carrying only the error message.
 */
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using PriraTor.PluginHost.Shared.PluginHostServices.Mappers;

namespace PriraTor.Integrations.Plugins;

internal static class ResultExtensions
{
    public static void ThrowIfFailed<T>(this Result<T> result)
    {
        if (result.IsFailed)
            throw new Exception(result.ErrorInfo.Message);
    }
}

public sealed class UploadClient
{
    private readonly IPluginHostServiceClientFactory _clientFactory;
    private readonly IUserErrorMessagePublisher _userErrorMessagePublisher;
    private readonly IRequestContextFactory _requestContextFactory;

    private readonly UserConfigurableParameterMapper _parameterMapper = new();
    private readonly UploadTargetFieldMapper _fieldMapper = new();

    internal UploadClient(IPluginHostServiceClientFactory client_factory,
        IUserErrorMessagePublisher user_error_message_publisher,
        IRequestContextFactory request_context_factory)
    {
        _clientFactory = client_factory;
        _userErrorMessagePublisher = user_error_message_publisher;
        _requestContextFactory = request_context_factory;
    }

    /// <summary>
    /// Each access asks the factory for a client, and every method reads it once into a local.
    /// </summary>
    private PriraTor.PluginHost.Shared.PluginHostServices.IUploadService Client
        => _clientFactory.Create<PriraTor.PluginHost.Shared.PluginHostServices.IUploadService>();

    public Interfaces.UserConfigurableParameter[] UploadParameters
    {
        get
        {
            var client = Client;
            var request = new GetCustomParametersRequest
            {
                Context = _requestContextFactory.Create()
            };
            var result = client.GetUploadParameters(request);
            result.ThrowIfFailed();
            // A null parameter list from the service is treated as empty before it is mapped back
            // to host types.
            var @params = result.Value ?? [];
            return _parameterMapper.FromGrpc(@params);
        }
    }

    /// <summary>
    /// upload_parameters is passed by ref but only read; the caller's array is not replaced.
    /// </summary>
    public bool AllowArbitraryFieldNameEntry(ref Interfaces.UserConfigurableParameter[] upload_parameters)
    {
        var client = Client;
        var request = new AllowArbitraryFieldNameEntryRequest
        {
            Context = _requestContextFactory.Create(),
            UploadParameters = _parameterMapper.ToGrpc(upload_parameters ?? [])
        };
        var result = client.AllowArbitraryFieldNameEntry(request);
        result.ThrowIfFailed();
        return result.Value;
    }

    public int BrowseStaticFieldValue(string field_name,
        ref string field_value,
        ref Interfaces.UserConfigurableParameter[] upload_parameters,
        ref Interfaces.UploadTargetField[] upload_fields)
    {
        var client = Client;
        var request = new BrowseStaticFieldValueRequest
        {
            Context = _requestContextFactory.Create(),
            FieldName = field_name,
            CurrentValue = field_value,
            UploadParameters = _parameterMapper.ToGrpc(upload_parameters ?? []),
            UploadFields = _fieldMapper.ToGrpc(upload_fields ?? []),
        };
        var result = client.BrowseStaticFieldValue(request);
        result.ThrowIfFailed();
        // Only field_value is written back; the parameter and field arrays are sent but not
        // reassigned, and a null new value becomes an empty string.
        field_value = result.Value.NewValue ?? "";
        return result.Value.Status;
    }

    public int EditCustomParameter(string parameter_id,
        ref Interfaces.UserConfigurableParameter[] upload_parameters,
        ref string value_out)
    {
        var client = Client;
        var request = new EditCustomParameterRequest
        {
            Context=_requestContextFactory.Create(),
            ParameterId = parameter_id,
            CurrentValue = value_out,
            Parameters = _parameterMapper.ToGrpc(upload_parameters ?? []),
        };
        var result = client.EditCustomParameter(request);
        result.ThrowIfFailed();
        if (result.Value.UserErrorMessages != null)
            _userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
        // value_out is both input, sent as CurrentValue, and output; error messages are published
        // before it is overwritten, and a null new value becomes an empty string.
        value_out = result.Value.NewValue ?? "";
        return result.Value.Status;
    }

    public int GetBuiltinUploadFields(ref Interfaces.UploadTargetField[] upload_fields)
    {
        var client = Client;
        var request = new GetBuiltInUploadFieldsRequest
        {
            Context = _requestContextFactory.Create()
        };
        var result = client.GetBuiltinUploadFields(request);
        result.ThrowIfFailed();
        // The caller's upload_fields array is replaced rather than merged into, and a null field
        // list yields an empty array.
        upload_fields = _fieldMapper.FromGrpc(result.Value.Fields ?? []);
        return result.Value.Status;
    }

    public int GetCustomUploadFields(ref Interfaces.UploadTargetField[] upload_fields,
        ref Interfaces.UserConfigurableParameter[] upload_parameters,
        ref Interfaces.UploadTargetField[] custom_fields)
    {
        var client = Client;
        var request = new GetCustomUploadFieldsRequest
        {
            Context = _requestContextFactory.Create(),
            UploadParameters = _parameterMapper.ToGrpc(upload_parameters ?? []),
            UploadFields = _fieldMapper.ToGrpc(upload_fields ?? []),
            CustomFields = _fieldMapper.ToGrpc(custom_fields ?? []),
        };
        var result = client.GetCustomUploadFields(request);
        result.ThrowIfFailed();
        if (result.Value.UserErrorMessages != null)
            _userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
        // Only custom_fields is reassigned from the reply; upload_fields and upload_parameters are
        // only sent.
        custom_fields = _fieldMapper.FromGrpc(result.Value.CustomFields ?? []);
        return result.Value.Status;
    }

    public int GetUploadFieldTypes(ref string[] upload_field_types)
    {

        var client = Client;
        var request = new GetUploadFieldTypesRequest
        {
            Context = _requestContextFactory.Create()
        };
        var result = client.GetUploadFieldTypes(request);
        result.ThrowIfFailed();
        // A null type list from the service becomes an empty array.
        upload_field_types = result.Value.FieldTypes ?? [];
        return result.Value.Status;
    }

    public UploadDocumentResult UploadDocument(string document_path,
        string index_file_path,
        Interfaces.UploadTargetField[] upload_fields,
        Interfaces.UserConfigurableParameter[] upload_parameters)
    {
        var client = Client;
        // This call builds new mapper instances instead of using the shared fields, and returns
        // the reply whole after publishing its error messages.
        var request = new UploadDocumentRequest
        {
            Context = _requestContextFactory.Create(),
            DocumentPath = document_path,
            IndexFilePath = index_file_path,
            UploadFields = new UploadTargetFieldMapper().ToGrpc(upload_fields ?? []),
            UploadParameters = new UserConfigurableParameterMapper().ToGrpc(upload_parameters ?? []),
        };
        var result = client.UploadDocument(request);
        result.ThrowIfFailed();
        if (result.Value.UserErrorMessages != null)
            _userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
        return result.Value;
    }
}
