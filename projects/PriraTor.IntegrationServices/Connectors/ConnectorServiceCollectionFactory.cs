using PriraTor.Connectors.Sdk;
using PriraTor.Integrations;
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.Integrations.Connectors;
using PriraTor.Integrations.Connectors.Deployment;
using PriraTor.Integrations.DocumentStorage;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.SwaggerGen;
using System.Data.SqlTypes;

namespace PriraTor.IntegrationServices.Connectors
{
    /// <summary>
    /// Builds the dependency container handed to each connector.
    /// </summary>
    internal sealed class ConnectorServiceCollectionFactory : IConnectorServiceCollectionFactory
    {
        readonly ILoggerFactory _loggerFactory;
        readonly IDocumentCombinerFactory _documentCombinerFactory;

        public ConnectorServiceCollectionFactory(ILoggerFactory logger_factory, IDocumentCombinerFactory document_combiner_factory)
        {
            _loggerFactory = logger_factory;
            _documentCombinerFactory = document_combiner_factory;
        }

        /// <summary>
        /// Each call returns a fresh collection, so connectors never share registrations. The
        /// connector_id argument is not used here.
        /// </summary>
        public ServiceCollection Create(string connector_id, ILogger logger)
        {
            var services = new ServiceCollection();

            services.AddSingleton(_loggerFactory);
            // A plain ILogger resolves to the logger supplied by the caller, shared by the
            // whole container.
            services.AddSingleton<ILogger>(_ => logger);
            // Open generic registration, so ILogger<T> resolves for any T through the shared
            // logger factory.
            services.AddSingleton(typeof(ILogger<>), typeof(Logger<>));

            // Add some dummy OAuth2 services so that title can use them
            services.AddScoped<IOAuth2SignInHandler, NotSupportedOAuth2SignInHandler>();
            services.AddScoped<IOAuth2TokenEndpointClientFactory, TokenEndpointClientFactory>();
            services.AddScoped<IOAuth2TokenManager, InMemoryOAuth2TokenManager>();
            services.AddScoped<OAuth2AuthorisationFlowFactory>();
            services.AddScoped<IOAuth2AuthenticationHandlerFactory, OAuth2AuthenticationHandlerFactory>();

            // Scoped, so each scope gets its own combiner from the factory.
            services.AddScoped<IDocumentCombiner>(_ => _documentCombinerFactory.Create());
            services.AddScoped<PriraTor.Connectors.Sdk.Core.IDocumentToolsBase>(provider => new ServiceDocumentTools(() => provider.GetRequiredService<IDocumentCombiner>()));

            return services;
        }
    }
}
