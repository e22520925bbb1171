/*
 * Forwards output-plugin calls to the plugin host's output service over gRPC. Each member takes a
 * client from the factory and sends a request carrying the current request context. A failed
 * result throws through ThrowIfFailed, and any user error messages in the reply are passed to the
 * publisher before returning. Parameter arrays are mapped to their gRPC form before sending and
 * back to interface objects on return.
 */
using PriraTor.PluginHost.Shared.PluginHostServices;
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using PriraTor.PluginHost.Shared.PluginHostServices.Mappers;
using PriraTor.Primitives.Extensions;
using Interfaces = PriraTor.Interfaces;



namespace PriraTor.Integrations.Plugins;


public sealed class OutputClient
{
	private readonly IPluginHostServiceClientFactory _clientFactory;
	private readonly IUserErrorMessagePublisher _userErrorMessagePublisher;
	private readonly IRequestContextFactory _requestContextFactory;
	private readonly UserConfigurableParameterMapper _parameterMapper = new();
	

	internal OutputClient(IPluginHostServiceClientFactory client_factory, IUserErrorMessagePublisher user_error_message_publisher, IRequestContextFactory request_context_factory)
	{
		_clientFactory = client_factory;
		_userErrorMessagePublisher = user_error_message_publisher;
		_requestContextFactory = request_context_factory;
	}
	
	private IOutputService Client => _clientFactory.Create<IOutputService>();

	public Interfaces.UserConfigurableParameter[] OutputParameters
	{
		get
		{
			var client = Client;
			var result = client.GetOutputParameters(new GetCustomParametersRequest
			{
				Context = _requestContextFactory.Create()
			});
			result.ThrowIfFailed();
			// A null parameter list from the host becomes an empty array.
			return new UserConfigurableParameterMapper().FromGrpc(result.Value??[]);
		}
	}

	/// <summary>
	/// value_out sends the parameter's current value and receives the host's new value, or an empty
	/// string when the reply has none; the int returned is the host's status.
	/// </summary>
	public int EditCustomParameter(string parameter_id, ref Interfaces.UserConfigurableParameter[] output_parameters, ref string value_out)
	{
		var client = Client;
		var result = client.EditCustomParameter(new EditCustomParameterRequest
		{
			Context = _requestContextFactory.Create(),
			ParameterId = parameter_id,
			CurrentValue = value_out,
			Parameters = _parameterMapper.ToGrpc(output_parameters ?? [])
		});
		result.ThrowIfFailed();
		if (result.Value.UserErrorMessages != null)
		{
			_userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
		}
		value_out = result.Value.NewValue ?? "";
		return result.Value.Status;
	}

	/// <summary>
	/// The whole reply is returned to the caller after its user error messages, if any, have been
	/// published; previous_document_reference is passed through unchanged.
	/// </summary>
	public OutputDocumentResult OutputDocument(string document_path, Interfaces.UserConfigurableParameter[] output_parameters, string previous_document_reference)
	{
		var client = Client;
		var result = client.OutputDocument(new OutputDocumentRequest
		{
			Context = _requestContextFactory.Create(),
			DocumentPath = document_path,
			OutputParameters = _parameterMapper.ToGrpc(output_parameters),
			PreviousDocumentReference = previous_document_reference
		});
		result.ThrowIfFailed();
		if (result.Value.UserErrorMessages != null)
		{
			_userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
		}
		return result.Value;
	}
}
