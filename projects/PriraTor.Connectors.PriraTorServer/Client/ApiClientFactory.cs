/*
 * Builds the server API clients, each over its own new chain of delegating handlers, using the
 * configured base address and the shared logger. CreateHttpMessageHandler stacks the handlers from
 * outermost to innermost: retry (only when a strategy is given), authentication (only when the
 * factory returns a handler), a fixed per-attempt timeout, and request logging, with
 * DefaultHttpClientHandler at the bottom doing the network I/O. Because retry sits outside the
 * timeout and the logger, each attempt gets a fresh time limit and its own log lines. Each public
 * method calls the builder again, so no two clients share a handler chain.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using PriraTor.Connectors.PriraTorServer.Http.MessageHandlers;
using PriraTor.Connectors.PriraTorServer.Http.Resilience;
using PriraTor.Connectors.PriraTorServer.Http.MessagerHandlers;
using PriraTor.Server.Api.Client;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Client;

interface IApiClientFactory
{
    ServerClient CreateServerClient();
    RoutesClient RoutesClient();
    DocumentQueuesClient DocumentQueuesClient();
}

class ApiClientFactory : IApiClientFactory
{
    /// <summary>
    /// Limit for a single attempt, not for the whole call. RequestTimeoutHandler sits inside
    /// RetryHandler, so each retry restarts this 100-second clock.
    /// </summary>
    private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(100);
    private readonly ILogger _logger;
    private readonly ConnectionOptions _options;
    private readonly IAuthenticationHandlerFactory _authenticationHandlerFactory;
    private readonly IRetryStrategy _retryStrategy;

    public ApiClientFactory(ILogger logger, ConnectionOptions options, IAuthenticationHandlerFactory authentication_handler_factory, IRetryStrategy retry_strategy)
    {
        _logger = logger;
        _options = options;
        _authenticationHandlerFactory = authentication_handler_factory;
        _retryStrategy = retry_strategy;
    }

    private HttpMessageHandler CreateHttpMessageHandler()
    {
        List<DelegatingHandler> message_handlers = new List<DelegatingHandler>();
        if (_retryStrategy != null)
        {
            // Handles transient HTTP and network errors.
            message_handlers.Add(new RetryHandler(_retryStrategy, _logger));
        }

        // Appends the authentication header if required.
        DelegatingHandler? authentication_handler = _authenticationHandlerFactory.Create();
        if (authentication_handler != null)
        {
            message_handlers.Add(authentication_handler);
        }

        // Handles a request timeout.
        message_handlers.Add(new RequestTimeoutHandler(DefaultTimeout, _logger));

        // Logs each HTTP request.
        message_handlers.Add(new RequestLoggerHandler(_logger));
        
        // The list is never empty here, because the timeout and logger handlers are always added.
        // Its first element is the outermost handler, which the client calls first.
        DelegatingHandler root_message_handler = message_handlers[0];
        DelegatingHandler prev_message_handler = root_message_handler;
        // Each handler's InnerHandler is set to the next one in the list, so a request passes
        // through them in list order.
        foreach (DelegatingHandler next_message_handler in message_handlers.Skip(1))
        {
            prev_message_handler.InnerHandler = next_message_handler;
            prev_message_handler = next_message_handler;
        }
                
        // The last handler in the list is given the platform handler that actually sends the
        // request.
        prev_message_handler.InnerHandler = new DefaultHttpClientHandler(_logger);
        return root_message_handler;
    }

    public ServerClient CreateServerClient()
    {
        // Client Timeout is set to infinite, so a call with several retries and backoff waits has
        // no overall deadline; only the handler chain limits each attempt.
        return new ServerClient(_options.BaseAddress, CreateHttpMessageHandler(), _logger)
        {
            Timeout = Timeout.InfiniteTimeSpan
        };
    }

    public RoutesClient RoutesClient()
    {
        return new RoutesClient(_options.BaseAddress, CreateHttpMessageHandler(), _logger)
        {
            Timeout = Timeout.InfiniteTimeSpan
        };
    }
    
    public DocumentQueuesClient DocumentQueuesClient()
    {
        return new DocumentQueuesClient(_options.BaseAddress, CreateHttpMessageHandler(), _logger)
        {
            Timeout = Timeout.InfiniteTimeSpan
        };
    }
}
