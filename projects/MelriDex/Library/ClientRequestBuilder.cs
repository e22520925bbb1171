/*
 * Builds and runs authenticated calls to the SOAP web service as a fluent chain. Make supplies the
 * call, GetResponseData extracts the XML element carrying success and error attributes, and
 * ProcessResult optionally converts that element into a typed value. Each step returns a new
 * builder that carries the earlier callbacks forward, and every constructor rejects a null
 * callback, so RunAsync becomes reachable only once both the call and the data extraction are set.
 * RunAsync authenticates first, awaits the call, then maps the response to Ok, Unauthorised or
 * Error.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    internal class ClientRequestBuilder
    {
        /// <summary>
        /// Pulls from a raw service response the element whose success and error attributes
        /// RunAsync reads.
        /// </summary>
        public delegate XElement GetResponseDataDelegate<TResponse>(TResponse response);

        /// <summary>
        /// Starts the service call on the given SOAP client and returns its pending task.
        /// </summary>
        public delegate Task<TResponse> MakeTaskDelegate<TResponse>(WebServicesApi.srvSoapClient client);

        /// <summary>
        /// Turns a successful response element into the typed value returned by the typed RunAsync.
        /// </summary>
        public delegate TResult ProcessResultDelegate<TResponse, TResult>(XElement data);

        protected readonly ILogger _logger;
        protected readonly ServiceClientBase _serviceClient;

        public ClientRequestBuilder(ILogger logger, ServiceClientBase service_client)
        {
            _logger = logger;
            _serviceClient = service_client ?? throw new ArgumentNullException(nameof(service_client));
        }

        /// <summary>
        /// Starting point of the chain; the returned builder still needs GetResponseData before it
        /// can run.
        /// </summary>
        public ClientRequestBuilderWithTask<TResponse> Make<TResponse>(MakeTaskDelegate<TResponse> make_task_callback)
        {
            return new ClientRequestBuilderWithTask<TResponse>(_logger, _serviceClient, make_task_callback);
        }
    }

    /// <summary>
    /// Holds the call callback only; it has no RunAsync, so it must go through GetResponseData.
    /// </summary>
    internal class ClientRequestBuilderWithTask<TResponse> : ClientRequestBuilder
    {
        protected readonly MakeTaskDelegate<TResponse> _makeTaskCallback;

        public ClientRequestBuilderWithTask(ILogger logger, ServiceClientBase service_client, MakeTaskDelegate<TResponse> make_task_callback)
            : base(logger, service_client)
        {
            _makeTaskCallback = make_task_callback ?? throw new ArgumentNullException(nameof(make_task_callback));
        }

        public ClientRequestBuilderWithData<TResponse> GetResponseData(GetResponseDataDelegate<TResponse> get_response_data_callback)
        {
            return new ClientRequestBuilderWithData<TResponse>(_logger, _serviceClient, _makeTaskCallback, get_response_data_callback);
        }
    }

    internal class ClientRequestBuilderWithData<TResponse> : ClientRequestBuilderWithTask<TResponse>
    {
        protected readonly GetResponseDataDelegate<TResponse> _getResponseDataCallback;

        public ClientRequestBuilderWithData(ILogger logger,
            ServiceClientBase service_client,
            MakeTaskDelegate<TResponse> make_task_callback,
            GetResponseDataDelegate<TResponse> get_response_data_callback)
            : base(logger, service_client, make_task_callback)
        {
            _getResponseDataCallback = get_response_data_callback ?? throw new ArgumentNullException(nameof(get_response_data_callback));
        }

        /// <summary>
        /// Adds a conversion step; the returned builder's RunAsync hides this one and yields
        /// ClientResult&lt;TResult&gt;.
        /// </summary>
        public ClientRequestBuilderWithResult<TResponse, TResult> ProcessResult<TResult>(ProcessResultDelegate<TResponse, TResult> process_result_callback)
        {
            return new ClientRequestBuilderWithResult<TResponse, TResult>(_logger, _serviceClient, _makeTaskCallback, _getResponseDataCallback, process_result_callback);
        }

        /// <summary>
        /// Runs the call without a typed value, returning Ok when the response reports success and
        /// otherwise the same failure mapping as the typed version.
        /// </summary>
        public async Task<ClientResult> RunAsync()
        {
            // Ensure that we have a logged in session
            var client_result = await _serviceClient.EnsureAuthenticatedAsync().ConfigureAwait(false);
            // Authentication failures are returned as they are, before any service call is made.
            if (!client_result.Success) return client_result;

            ISession session = _serviceClient.Session; // This is a local copy that we can invalidate on error...

            // The task is created outside the try block, so an exception thrown by the callback
            // before it returns a task propagates to the caller instead of becoming an Error
            // result.
            var task_obj = _makeTaskCallback.Invoke(_serviceClient.Client);

            try
            {
                _logger.LogInformation("Waiting for task to complete");
                var response = await task_obj.ConfigureAwait(false);

                _logger.LogInformation("Getting data from response");
                var data = _getResponseDataCallback(response);

                // The success attribute must hold a value bool.Parse accepts, such as "true" or
                // "False"; a missing attribute or other text throws and is returned as an Error by
                // the catch below.
                if (bool.Parse(data.Attribute("success").Value))
                {
                    _logger.LogInformation("Processing result");
                    return ClientResult.Ok();
                }
                else
                {
                    _logger.LogInformation("Processing error");
                    var msg = data.Attribute("error").Value;
                    // A message starting with "[901]" is treated as a rejected session: the
                    // session is invalidated through the credentials provider and Unauthorised is
                    // returned, so callers can tell it apart from other errors.
                    if (msg.StartsWith("[901]"))
                    {
                        _logger.LogWarning(msg);
                        session.Invalidate(_serviceClient.CredentialsProvider);
                        return ClientResult.Unauthorised(msg);
                    }
                    else
                    {
                        return ClientResult.Error(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from awaiting the task, extracting the data or reading the
                // attributes becomes an Error carrying the exception message.
                _logger.LogWarning(ex, ex.ToString());
                return ClientResult.Error(ex.Message);
            }
        }
    }

    /// <summary>
    /// Final builder stage; its RunAsync is declared with new, so which RunAsync runs depends on
    /// the static type of the variable it is called through.
    /// </summary>
    internal class ClientRequestBuilderWithResult<TResponse, TResult> : ClientRequestBuilderWithData<TResponse>
    {
        protected readonly ProcessResultDelegate<TResponse, TResult> _processResultCallback;

        public ClientRequestBuilderWithResult(ILogger logger, ServiceClientBase service_client,
            MakeTaskDelegate<TResponse> make_task_callback,
            GetResponseDataDelegate<TResponse> get_response_data_callback,
            ProcessResultDelegate<TResponse, TResult> process_result_callback)
            : base(logger, service_client, make_task_callback, get_response_data_callback)
        {
            _processResultCallback = process_result_callback ?? throw new ArgumentNullException(nameof(process_result_callback));
        }

        public new async Task<ClientResult<TResult>> RunAsync()
        {
            // Ensure that we have a logged in session
            var client_result = await _serviceClient.EnsureAuthenticatedAsync().ConfigureAwait(false);
            // The failure's status and message are copied into a typed result whose Value is left
            // at its default.
            if (!client_result.Success) return client_result.AsType<TResult>();

            ISession session = _serviceClient.Session; // This is a local copy that we can invalidate on error...

            var task_obj = _makeTaskCallback.Invoke(_serviceClient.Client);

            try
            {
                _logger.LogInformation("Waiting for task to complete");
                var response = await task_obj.ConfigureAwait(false);

                _logger.LogInformation("Getting data from response");
                var data = _getResponseDataCallback(response);

                if (bool.Parse(data.Attribute("success").Value))
                {
                    _logger.LogInformation("Processing result");
                    // The conversion callback runs inside the try, so an exception it throws is
                    // also returned as an Error.
                    return ClientResult.Ok(_processResultCallback(data));
                }
                else
                {
                    _logger.LogInformation("Processing error");
                    var msg = data.Attribute("error").Value;
                    if (msg.StartsWith("[901]"))
                    {
                        _logger.LogWarning(msg);
                        session.Invalidate(_serviceClient.CredentialsProvider);
                        return ClientResult.Unauthorised<TResult>(msg);
                    }
                    else
                    {
                        return ClientResult.Error<TResult>(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return ClientResult.Error<TResult>(ex.Message);
            }
        }
    }
}
