/*
 * Forwards field-browse calls to the plugin host's browse service over gRPC, making one remote
 * call per member. Each call takes a client from the factory and sends a request carrying a
 * context built from the current plugin context. A failed result raises through ThrowIfFailed, and
 * any user error messages in the reply go to the publisher. Null arrays from callers or from the
 * reply become empty arrays. Ref parameters carry the caller's values in and the host's
 * replacements out.
 */
using PriraTor.PluginHost.Shared.PluginHostServices;
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using PriraTor.PluginHost.Shared.PluginHostServices.Mappers;
using PriraTor.Primitives.Extensions;


namespace PriraTor.Integrations.Plugins;

public sealed class KfiBrowseClient
{
	private readonly IPluginHostServiceClientFactory _clientFactory;
	private readonly IUserErrorMessagePublisher _userErrorMessagePublisher;
	private readonly IRequestContextFactory _requestContextFactory;
	private readonly UserConfigurableParameterMapper _parameterMapper = new();

	internal KfiBrowseClient(IPluginHostServiceClientFactory client_factory, IUserErrorMessagePublisher user_error_message_publisher, IRequestContextFactory request_context_factory)
	{
		_clientFactory = client_factory;
		_userErrorMessagePublisher = user_error_message_publisher;
		_requestContextFactory = request_context_factory;
	}

	/// <summary>
	/// Each read goes back to the factory, whose Create in this document restarts the host process
	/// if it has exited; methods read it once into a local.
	/// </summary>
	private IBrowseService Client => _clientFactory.Create<IBrowseService>();


	public Interfaces.UserConfigurableParameter[] FieldBrowseParameters
	{
		get
		{
			var client = Client;
			var result = client.GetBrowseParameters(new GetCustomParametersRequest
			{
				Context = _requestContextFactory.Create(),
			});
			result.ThrowIfFailed();
			// A null parameter list from the host maps to an empty array rather than null.
			return new UserConfigurableParameterMapper().FromGrpc(result.Value ?? []);
		}
	}


	/// <summary>
	/// values_out and hidden_values_out go to the host as the current display and hidden values and
	/// come back replaced by its answer; the returned int is the host's status.
	/// </summary>
	public int BrowseField(ref Interfaces.UserConfigurableParameter[] field_parameters, ref string[] values_out, ref string[] hidden_values_out)
	{
		var client = Client;
		var result = client.BrowseField(new BrowseFieldRequest
		{
			Context = _requestContextFactory.Create(),
			FieldParameters = _parameterMapper.ToGrpc(field_parameters ?? []),
			DisplayValues = values_out ?? [],
			HiddenValues = hidden_values_out ?? []
		});
		result.ThrowIfFailed();
		values_out = result.Value.DisplayValues ?? [];
		hidden_values_out = result.Value.HiddenValues ?? [];

		// Messages are published only when the reply carries a list, and only after the ref
		// outputs have been set.
		if (result.Value.UserErrorMessages != null)
		{
			_userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
		}
		return result.Value.Status;
	}

	public int EditCustomParameter(string parameter_id, ref Interfaces.UserConfigurableParameter[] field_parameters, ref string value_out)
	{
		var client = Client;
		var result = client.EditCustomParameter(new EditCustomParameterRequest
		{
			Context = _requestContextFactory.Create(),
			ParameterId = parameter_id,
			CurrentValue = value_out,
			Parameters = _parameterMapper.ToGrpc(field_parameters ?? []),
		});
		result.ThrowIfFailed();
		if (result.Value.UserErrorMessages != null)
		{
			_userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
		}
		// A null new value comes back as an empty string, so value_out is not null after a call
		// that did not throw.
		value_out = result.Value.NewValue ?? "";
		return result.Value.Status;
	}

	/// <summary>
	/// A plain query: the host's int answer is returned as is, with no message publishing.
	/// </summary>
	public int FieldReturnsHiddenData(ref Interfaces.UserConfigurableParameter[] field_parameters)
	{
		var client = Client;
		var result = client.FieldReturnsHiddenData(new FieldReturnsHiddenDataRequest
		{
			Context = _requestContextFactory.Create(),
			FieldParameters = _parameterMapper.ToGrpc(field_parameters ?? []),
		});
		result.ThrowIfFailed();
		return result.Value;
	}

	public int FieldUsesOwnDialog(ref Interfaces.UserConfigurableParameter[] field_parameters)
	{
		var client = Client;
		var result = client.FieldUsesOwnDialog(new FieldUsesOwnDialogRequest
		{
			Context = _requestContextFactory.Create(),
			FieldParameters = _parameterMapper.ToGrpc(field_parameters ?? []),
		});
		result.ThrowIfFailed();
		return result.Value;
	}
}
