/*
 * Sets up the web host for the route server. The constructor receives service instances the host
 * has already built. ConfigureServices registers those instances next to the document-queue
 * persistence, MVC, Razor Pages, MediatR, authentication, CORS and Swagger services. Configure
 * migrates the queue database and then builds the middleware pipeline. ASP.NET Core calls
 * ConfigureServices before Configure, so every singleton captured in the constructor is registered
 * before anything in the pipeline resolves it.
 */
using PriraTor.Integrations.TokenServices;
using PriraTor.Integrations.TokenServices.Persistence;
using PriraTor.Routing;
using PriraTor.Server.DocumentQueues;
using PriraTor.Server.DocumentQueues.Persistence;
using PriraTor.Server.DocumentQueues.Persistence.Repositories;
using PriraTor.Server.DocumentQueues.Services;
using PriraTor.Server.Metrics;
using PriraTor.Server.Web.ConnectionProfiles;
using PriraTor.Server.Web.Filters;
using PriraTor.Server.Web.Swagger;
using PriraTor.WebServices;
using PriraTor.WebServices.Authentication.ApiKey;
using PriraTor.WebServices.Authentication.IdentityManagement;
using PriraTor.WebServices.Authorisation;
using PriraTor.WebServices.Filters;
using MediatR;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Cors.Infrastructure;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.HttpOverrides;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using Swashbuckle.AspNetCore.SwaggerUI;
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.WebServices.Authentication;
using PriraTor.WebServices.Http;
using PriraTor.WebServices.Identity;
using PriraTor.WebServices.Utils.Serializarion;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc.Formatters;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using PriraTor.Integrations.Authentication.OAuth2.SignInManager;
using PriraTor.Server.Events;
using PriraTor.WebServices.Hosting;
using Microsoft.AspNetCore.SignalR;

namespace PriraTor.Server.Web;

public class Startup
{
    private readonly Microsoft.Extensions.Logging.ILogger _logger;
    private readonly ServiceConfiguration _configuration;
    private readonly IFileLogger _applicationLogs;
    private readonly IServerIdentification _serverIdentification;
    private readonly IRouteServer _routeServer;
    private readonly IRouteStore _routeStore;
    private readonly IRouteImportFolderProvider _importFolderProvider;
    private readonly IRoutePathsProvider _routePathsProvider;
    private readonly IRoutingEventBus _routingEvents;
    private readonly IRouteServerMetrics _routeServerMetrics;
    private readonly RouteChainManager _routeChainManager;
    private readonly IConnectionProfileRepository _connectionProfileRepository;
    private readonly IConnectionSettingsManagerProvider _connectionSettingsManagerProvider;
    private readonly ITokenRepositoryFactory _tokenRepositoryFactory;
    private readonly TokenManagerServiceFactory _tokenManagerServiceFactory;

    /// <summary>
    /// Only configuration, application_logs, route_server, route_store and import_folder_provider
    /// are null-checked here; the other arguments are stored as given.
    /// </summary>
    public Startup(
        Microsoft.Extensions.Logging.ILogger logger,
        ServiceConfiguration configuration,
        IFileLogger application_logs,
        IServerIdentification server_identification,
        IRouteServer route_server,
        IRouteStore route_store,
        IRouteImportFolderProvider import_folder_provider,
        IRoutePathsProvider route_paths_provider,
        IRoutingEventBus routing_events,
        IRouteServerMetrics route_server_metrics,
        RouteChainManager route_chain_manager,
        IConnectionSettingsManagerProvider connection_settings_manager_provider,
        IConnectionProfileRepository connection_profile_repository,
        ITokenRepositoryFactory token_repository_factory,
        TokenManagerServiceFactory token_manager_service_factory)
    {
        _logger = logger;
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        _applicationLogs = application_logs ?? throw new ArgumentNullException(nameof(application_logs));
        _serverIdentification = server_identification;
        _routeServer = route_server ?? throw new ArgumentNullException(nameof(route_server));
        _routeStore = route_store ?? throw new ArgumentNullException(nameof(route_store));
        _importFolderProvider = import_folder_provider ?? throw new ArgumentNullException(nameof(import_folder_provider));
        _routePathsProvider = route_paths_provider;
        _routingEvents = routing_events;
        _routeServerMetrics = route_server_metrics;
        _routeChainManager = route_chain_manager;
        _connectionSettingsManagerProvider = connection_settings_manager_provider;
        _connectionProfileRepository = connection_profile_repository;
        _tokenRepositoryFactory = token_repository_factory;
        _tokenManagerServiceFactory = token_manager_service_factory;
    }

    public void ConfigureServices(IServiceCollection services)
    {
        // Each instance is registered under its field's declared type, e.g. _routeChainManager as
        // RouteChainManager, so web components resolve the same objects the host created.
        services.AddSingleton(_logger);
        services.AddSingleton(_configuration);
        // The app switcher options are computed once, at registration time, from the
        // authentication options.
        services.AddSingleton(GetAppSwitcherOptions(_configuration.AuthenticationOptions));
        services.AddSingleton(_applicationLogs);
        // The factory runs on first resolution only, and the result is reused after that.
        services.AddSingleton(_ => AppVersionInfo.FromEntryAssembly());
        services.AddSingleton(_serverIdentification);
        services.AddSingleton(_routeServer);
        services.AddSingleton(_routeServerMetrics);
        services.AddSingleton(_routeStore);
        services.AddSingleton(_importFolderProvider);
        services.AddSingleton(_routePathsProvider);
        services.AddSingleton(_routeChainManager);
        services.AddSingleton(_connectionSettingsManagerProvider);
        services.AddSingleton(_connectionProfileRepository);
        services.AddSingleton(_tokenRepositoryFactory);
        services.AddSingleton(_tokenManagerServiceFactory);
        services.AddSingleton<IOAuth2TokenEndpointClientFactory, TokenEndpointClientFactory>();
        services.AddSingleton<OAuth2AuthorisationFlowFactory>();
        services.AddSingleton<OAuth2SignInManagerFactory>();

        // Creates one user, "Admin", in the Administrators role, with the password from
        // configuration; as a singleton this runs once.
        services.AddSingleton<IUserManager>(_ =>
        {
            var user_manager = new UserManager();
            user_manager.AddUser(
                "Admin",
                UserRoles.Administrators,
                _configuration.AuthenticationOptions.AdminPassword);

            return user_manager;
        });
        services.AddHttpContextAccessor();
        services.AddScoped<ISignInManager, SignInManager>();

        services.AddScoped<IRouteSummaryProvider, RouteSummaryProvider>();
        // Each scope (each request) gets its own context on the configured SQLite file; Configure
        // opens a temporary scope to resolve one for migration.
        services.AddScoped(service_provider =>
        {
            return new QueuesDbContext(_configuration.DocumentQueues.SqliteDatabasePath,
                service_provider.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>());
        });
        // A factory is needed because the file store directory comes from configuration rather
        // than from the container.
        services.AddScoped<DocumentQueues.Domain.Repositories.IQueueFileRepository, QueueFileRepository>(service_provider =>
        {
            return new QueueFileRepository(
                service_provider.GetRequiredService<Microsoft.Extensions.Logging.ILogger<QueueFileRepository>>(),
                _configuration.DocumentQueues.FileStoreDirectory);
        });
        services.AddScoped<DocumentQueues.Domain.Repositories.IQueueRepository, QueueRepository>();
        services.AddScoped<DocumentQueues.Domain.Repositories.IQueueItemRepository, QueueItemRepository>();
        services.AddScoped<QueueService>();
        services.AddScoped<QueueItemService>();
        // Asks the factory for a new token repository in every scope, not once per application.
        services.AddScoped<ITokenRepository>(service_provider =>
        {
            var factory = service_provider.GetRequiredService<ITokenRepositoryFactory>();
            return factory.Create();
        });
        services.AddSingleton(_configuration.DocumentQueues);
        // The hosted service is started and stopped together with the host.
        services.AddHostedService<ReleaseExpiredClaimsService>();
        services.AddSingleton(_routingEvents);
        // Only X-Forwarded-Host and X-Forwarded-Proto are applied, so the scheme and host reflect
        // the proxy's headers while the remote address stays as received.
        services.Configure<ForwardedHeadersOptions>(options =>
        {
            options.ForwardedHeaders = ForwardedHeaders.XForwardedHost | ForwardedHeaders.XForwardedProto;
        });
        // These global filters apply to every controller action, and the bare AuthorizeFilter
        // makes each action require the default policy unless it allows anonymous access.
        services.AddControllers(options =>
        {
            options.Filters.Add<ApiExceptionFilter>();
            options.Filters.Add(new Microsoft.AspNetCore.Mvc.Authorization.AuthorizeFilter());
            options.Filters.Add<MessageLoggerFilter>();
        })
        .AddNewtonsoftJson(ConfigureJsonFormatters)
        .AddMvcOptions(options =>
        {
            // Drops the JSON Patch formatter and narrows the remaining Newtonsoft input formatter
            // to application/json only, so other JSON media types get no input formatter; Single()
            // throws at startup if there is not exactly one such formatter.
            options.InputFormatters.RemoveType<NewtonsoftJsonPatchInputFormatter>();
            var json_patch_formatter = options.InputFormatters
                .OfType<NewtonsoftJsonInputFormatter>()
                .Single();
            json_patch_formatter.SupportedMediaTypes.Clear();
            json_patch_formatter.SupportedMediaTypes.Add("application/json");
            // Makes every action declare and produce application/json responses.
            options.Filters.Add(new Microsoft.AspNetCore.Mvc.ProducesAttribute("application/json"));
        });

        services.AddRazorPages();
        services.Configure<FormOptions>(options =>
        {
            // Raises the multipart body limit to 4,000,000,000 bytes (about 4 GB), well above the
            // framework default of 134,217,728 bytes.
            options.MultipartBodyLengthLimit = 4_000_000_000;
        });

        services.AddMediatR(options =>
        {
            options.RegisterServicesFromAssembly(GetType().Assembly);
        });

        // Both authentication and challenge default to the application cookie, which matches the
        // scheme the index page checks, and sign-in defaults to the external cookie.
        var auth_builder = services
            .AddAuthentication(options =>
            {
                options.DefaultAuthenticateScheme = "Identity.Application";
                options.DefaultChallengeScheme = "Identity.Application";
                options.DefaultSignInScheme = "Identity.External";
            })
            .AddApplicationCookie("PriraTorServer")
            .AddExternalCookie();

        // The identity-management scheme is added only when it is configured; the API key scheme
        // below is always added.
        if (_configuration.AuthenticationOptions.IdentityManagement is not null)
        {
            auth_builder.AddIdentityManagementAuthentication(_configuration.AuthenticationOptions.IdentityManagement);
        }

        auth_builder.AddApiKey(_configuration.AuthenticationOptions.ServiceApiKey);

        // This registration becomes the resolved IAuthorizationPolicyProvider, so policy names are
        // resolved from the authentication options instead of by the default provider.
        services.AddSingleton<IAuthorizationPolicyProvider>(_ => new AuthorisationPolicyProvider(_configuration.AuthenticationOptions));
        services.AddAuthorization();

        services.AddCors(options =>
        {
            // When identity management is not configured, the default policy lists no origin, so
            // no cross-origin request matches it.
            options.AddDefaultPolicy(builder =>
            {
                if (_configuration.AuthenticationOptions.IdentityManagement is not null)
                {
                    _logger.LogInformation("Allowing CORS origin: {origin}", _configuration.AuthenticationOptions.IdentityManagement.Authority);
                    builder.WithOrigins(_configuration.AuthenticationOptions.IdentityManagement.Authority);
                }
            });

            // This named policy takes effect only where an endpoint refers to "AllowAny" by name;
            // UseCors() with no argument applies the default policy.
            options.AddPolicy("AllowAny", builder =>
            {
                builder.AllowAnyOrigin()
                    .AllowAnyMethod()
                    .AllowAnyHeader();
            });
        });

        services.AddSwaggerGen(ConfigureSwagger);
        services.AddSwaggerGenNewtonsoftSupport();
        
    }

    public void Configure(Microsoft.AspNetCore.Builder.IApplicationBuilder app)
    {
        // Applies pending EF Core migrations synchronously before any request is served, so a
        // migration failure stops startup.
        using (var scope = app.ApplicationServices.GetRequiredService<IServiceScopeFactory>().CreateScope())
        {
            var db_context = scope.ServiceProvider.GetRequiredService<QueuesDbContext>();
            db_context.Database.Migrate();
        }

        // Any unhandled exception becomes a plain-text 500 response; the body is written first and
        // the error is logged afterwards.
        app.UseExceptionHandler(builder =>
        {
            builder.Run(async context =>
            {
                context.Response.StatusCode = StatusCodes.Status500InternalServerError;
                context.Response.ContentType = "application/text";
                await context.Response.WriteAsync("Oops! Something went wrong.");
                var exception = context.Features.Get<IExceptionHandlerPathFeature>();
                var logger = builder.ApplicationServices
                    .GetRequiredService<Microsoft.Extensions.Logging.ILogger<Startup>>();
                logger.LogError(exception.Error, $"{exception.Error}");
            });
        });

        // Runs before the path base and routing so that scheme and host are already corrected when
        // later middleware reads them.
        app.UseForwardedHeaders();

        // With HostPathBase "/prira", a request to "/prira/api/x" continues with PathBase "/prira"
        // and Path "/api/x"; requests without that prefix pass through unchanged.
        if (!string.IsNullOrEmpty(_configuration.HostPathBase))
        {
            _logger.LogInformation("Use path base {PathBase}", _configuration.HostPathBase);
            app.UsePathBase(_configuration.HostPathBase);
        }

        // CORS sits between routing and endpoints, and authentication comes before authorization,
        // so both can see the selected endpoint's metadata.
        app.UseRouting();
        app.UseCors();

        app.UseAuthentication();
        app.UseAuthorization();

        app.UseEndpoints(endpoints =>
        {
            endpoints.MapDefaultControllerRoute();
            endpoints.MapRazorPages();
        });

        // Serve Swagger's json and the swagger-ui
        app.UseSwagger();
        // Swagger middleware is registered after UseEndpoints, so only requests that no controller
        // or page matched reach it.
        app.UseSwaggerUI(options =>
        {
            options.SwaggerEndpoint("/swagger/v1/swagger.json", "API V1");
        });

        // Registered last, static files from the configured web content folder are served only for
        // requests that nothing earlier handled.
        app.UseStaticFiles(string.Empty, _configuration.WebContentFolder);
    }

    /// <summary>
    /// Besides the API document and annotations, this describes SettingBase polymorphically: its
    /// subtypes are listed as oneOf alternatives, and a "type" property tells them apart.
    /// </summary>
    private void ConfigureSwagger(SwaggerGenOptions options)
    {
        options.SwaggerDoc("v1", new OpenApiInfo { Title = "PriraTor Server API", Version = "1" });
        options.EnableAnnotations();
        options.OperationFilter<AddItemToQueueOperationFilter>();
        options.UseOneOfForPolymorphism();
        // Maps each setting subtype to its discriminator value; a TextBoxSetting, for example, is
        // tagged "TextBox".
        var setting_subtype_map = new Dictionary<Type, string>
        {
            { typeof(PriraTor.Server.Api.Contracts.Models.CheckBoxSetting), "CheckBox" },
            { typeof(PriraTor.Server.Api.Contracts.Models.ComboBoxSetting), "ComboBox" },
            { typeof(PriraTor.Server.Api.Contracts.Models.PasswordSetting), "Password" },
            { typeof(PriraTor.Server.Api.Contracts.Models.TextBoxSetting), "TextBox" },
            { typeof(PriraTor.Server.Api.Contracts.Models.TextBoxWithBrowseButtonSetting), "TextBoxWithBrowseButton" }
        };

        // Only SettingBase gets subtypes; every other type returns none, which leaves its schema
        // non-polymorphic.
        options.SelectSubTypesUsing(base_type =>
        {
            return base_type == typeof(PriraTor.Server.Api.Contracts.Models.SettingBase)
                ? setting_subtype_map.Keys.ToArray()
                : Enumerable.Empty<Type>();
        });
        options.SelectDiscriminatorNameUsing((base_type) => base_type == typeof(PriraTor.Server.Api.Contracts.Models.SettingBase) ? "type" : null);
        // Types missing from the map get a null discriminator value.
        options.SelectDiscriminatorValueUsing((sub_type) => setting_subtype_map.ContainsKey(sub_type) ? setting_subtype_map[sub_type] : null);
    }

    private static void ConfigureJsonFormatters(MvcNewtonsoftJsonOptions options)
    {
        // Produces compact JSON with enums written by name instead of by number.
        options.SerializerSettings.Formatting = Formatting.None;
        options.SerializerSettings.Converters.Add(new Newtonsoft.Json.Converters.StringEnumConverter());
        options.SerializerSettings.ContractResolver = new JsonContractResolver();
    }

    /// <summary>
    /// The switcher is enabled only when the identity-management authority is a non-empty string,
    /// and that authority becomes its base address; otherwise it is disabled with no address.
    /// </summary>
    private static AppSwitcherOptions GetAppSwitcherOptions(PriraTor.WebServices.AuthenticationOptions authentication_options)
    {
        if (!string.IsNullOrEmpty(authentication_options.IdentityManagement?.Authority))
        {
            return new AppSwitcherOptions
            {
                Enabled = true,
                BaseAddress = authentication_options.IdentityManagement.Authority
            };
        }

        return new AppSwitcherOptions
        {
            Enabled = false,
            BaseAddress = null
        };
    }
}
