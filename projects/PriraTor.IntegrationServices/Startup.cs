/*
 * Sets up the ASP.NET Core host of the integration server. ConfigureServices registers the
 * catalogue, connector and plugin managers, downloads, upload tasks, users, authentication,
 * authorisation, CORS, MVC with Newtonsoft JSON, and Swagger. Most registrations are factories
 * that read the configuration, licence and identification objects captured in the constructor.
 * Configure runs after the container is built: it creates folders, forces the integration managers
 * to be built, starts the upload task service, and then assembles the middleware pipeline in an
 * order the framework depends on.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.Reflection;
using System.Xml.XPath;
using PriraTor.Integrations;
using PriraTor.Integrations.Connectors;
using PriraTor.Integrations.Connectors.Service;
using PriraTor.Integrations.Licensing;
using PriraTor.Integrations.Plugins;
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Filters;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Plugins;
using PriraTor.IntegrationServices.Services;
using PriraTor.IntegrationServices.Swagger;
using PriraTor.IntegrationServices.UploadTasks;
using PriraTor.WebServices;
using PriraTor.WebServices.Authentication;
using PriraTor.WebServices.Authentication.ApiKey;
using PriraTor.WebServices.Authentication.IdentityManagement;
using PriraTor.WebServices.Authorisation;
using PriraTor.WebServices.Core;
using PriraTor.WebServices.Filters;
using PriraTor.WebServices.Hosting;
using PriraTor.WebServices.Identity;
using PriraTor.WebServices.Metrics;
using PriraTor.WebServices.Utils.Serializarion;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.HttpOverrides;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Formatters;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.OpenApi.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Swashbuckle.AspNetCore.Annotations;
using Swashbuckle.AspNetCore.SwaggerGen;


namespace PriraTor.IntegrationServices;

/// <summary>
/// Host startup class; ConfigureServices runs first, then Configure against the built provider.
/// </summary>
public class Startup
{
	public Startup(
		Microsoft.Extensions.Logging.ILogger logger,
		IIntegrationUtils integration_utils,
		IFileSystemUtil file_system_util,
		ServiceConfiguration configuration,
		IApplicationLicenseProvider license_provider,
		IServerIdentification server_identification,
		ICatalogueFileFactory catalogue_file_factory)
	{
		_logger = logger;
		_fileSystemUtil = file_system_util;
		_integrationUtils = integration_utils;
		_licenseProvider = license_provider;
		_configuration = configuration;
		_serverIdentification = server_identification;
		_catalogueFileFactory = catalogue_file_factory;
	}

	public void ConfigureServices(IServiceCollection services)
    {
	    // Built once from the authentication options at registration time.
	    services.AddSingleton(GetAppSwitcherOptions(_configuration.AuthenticationOptions));

		services.AddSingleton<ServerMetrics>();
		// Registered under the field's static type IFileSystemUtil; the same applies to
		// IIntegrationUtils on the next line.
		services.AddSingleton(_fileSystemUtil);
		services.AddSingleton(_integrationUtils);

		// One CatalogueFile is created on first resolve and shared by the connectors and plugins
		// managers, so both load from the same catalogue.
		services.AddSingleton<CatalogueFile>(sp => _catalogueFileFactory.Create());

		// Lazy factory. A load failure throws on first resolve, which Configure triggers through
		// IIntegrationsManager, because IntegrationsManager takes IConnectorsManager.
		services.AddSingleton<IConnectorsManager>(sp =>
        {
			var logger = sp.GetRequiredService<Microsoft.Extensions.Logging.ILogger<ConnectorsManager>>();
			var factory = sp.GetRequiredService<IConnectorServiceCollectionFactory>();
			var catalogue = sp.GetRequiredService<CatalogueFile>();

			var connectors_manager = new ConnectorsManager(logger, _licenseProvider, factory);

			if (!connectors_manager.LoadFromCatalogue(catalogue.ConnectorAssemblies))
			{
				throw(new Exception("Failed to load service connectors"));
			}

			return connectors_manager;
		});
		
		// Also lazy; the IDocumentCombinerFactory it needs is the instance registered below from
		// IntegrationUtils.
		services.AddSingleton<IPluginsManager>(sp =>
		{
			var logger = sp.GetRequiredService<Microsoft.Extensions.Logging.ILogger<PluginsManager>>();
			var document_combiner_factory = sp.GetRequiredService<IDocumentCombinerFactory>();
			var catalogue = sp.GetRequiredService<CatalogueFile>();

			var plugins_manager = new PluginsManager(logger, _licenseProvider, document_combiner_factory);
		
			if (!plugins_manager.LoadFromCatalogue(catalogue.PluginAssemblies))
			{
				throw(new Exception("Failed to load service plugins"));
			}

			return plugins_manager;
		});

		services.AddSingleton<IUploadPluginsManager, UploadPluginsManager>();

        services.AddSingleton<IIntegrationsManager, IntegrationsManager>();
        
		// The generic type is inferred from the property's static type, so this instance is what
		// resolving IDocumentCombinerFactory returns.
		services.AddSingleton(_integrationUtils.DocumentCombinerFactory);
		services.AddSingleton<IConnectorServiceCollectionFactory, ConnectorServiceCollectionFactory>();
		
		// Cache entries go to DownloadsCacheFolder, with a five-minute TimeSpan passed to the
		// manager.
		services.AddSingleton<IDownloadManager>(s => new DownloadManager(
			s.GetRequiredService<Microsoft.Extensions.Logging.ILogger<DownloadManager>>(),
			_fileSystemUtil,
			_configuration.DownloadsCacheFolder,
			TimeSpan.FromMinutes(5)));

		services.AddSingleton(s => new UploadTaskRepository(
			s.GetRequiredService<Microsoft.Extensions.Logging.ILogger<UploadTaskRepository>>(),
			Microsoft.Extensions.Logging.LogLevel.Debug,
			Path.Combine(_configuration.UploadTasksFolder, "uploadtasks.db")));
		
		services.AddSingleton(s => new UploadFileStore(
			s.GetRequiredService<Microsoft.Extensions.Logging.ILogger<UploadFileStore>>(),
			_configuration.UploadTasksFolder));

		services.AddSingleton<UploadTaskJobFactory>();

		services.AddSingleton<IUploadTaskService, UploadTaskService>();

		// This registration under the concrete type yields a separate singleton from the one
		// resolved through IConnectorServiceCollectionFactory.
		services.AddSingleton<ConnectorServiceCollectionFactory>();

		// Holds a single Admin user whose password comes from the authentication options.
		services.AddSingleton<IUserManager>(_ =>
		{
			var manager = new UserManager();
			manager.AddUser("Admin", UserRoles.Admin, _configuration.AuthenticationOptions.AdminPassword);
			return manager;
		});
	
		services.AddHttpContextAccessor();

		// Scoped, so each request gets its own sign-in manager.
		services.AddScoped<ISignInManager, SignInManager>();

		services.AddSingleton(_ => AppVersionInfo.FromEntryAssembly());

		services.AddSingleton(_serverIdentification);

		// Only the forwarded host and scheme are trusted, not the client address;
		// UseForwardedHeaders in Configure applies them.
		services.Configure<ForwardedHeadersOptions>(options =>
		{
			options.ForwardedHeaders =
				ForwardedHeaders.XForwardedHost |
				ForwardedHeaders.XForwardedProto;
		});

		services.AddControllers(options =>
			{
				options.Filters.Add<ExceptionFilter>();
				// Applied globally, so every controller action requires an authenticated user
				// unless it opts out.
				options.Filters.Add(new Microsoft.AspNetCore.Mvc.Authorization.AuthorizeFilter());
				options.Filters.Add<PerformanceCounterFilter>();
				options.Filters.Add<MessageLoggerFilter>();
				options.Filters.Add<ApiHeadersFilter>();
			})
			.ConfigureApplicationPartManager(context =>
			{
				context.FeatureProviders.Add(new InternalControllerFeatureProvider());
			})
			.AddNewtonsoftJson(ConfigureJsonFormatters)
			.AddMvcOptions(options =>
			{
				// Drops the JSON Patch formatter so only one Newtonsoft input formatter remains;
				// Single() below throws if there is not exactly one.
				options.InputFormatters.RemoveType<NewtonsoftJsonPatchInputFormatter>();

				var json_formatter = (InputFormatter)options.InputFormatters.OfType<NewtonsoftJsonInputFormatter>().Single();
				// After clearing, only application/json is accepted. A text/json request body, for
				// example, is rejected as an unsupported media type.
				json_formatter.SupportedMediaTypes.Clear();
				json_formatter.SupportedMediaTypes.Add("application/json");

				// Every action declares application/json as its response type.
				options.Filters.Add(new ProducesAttribute("application/json"));
			});

		services.AddRazorPages();
		
		services.Configure<FormOptions>(options =>
		{
			// About 3.7 GiB; the value exceeds int range, so it is held as a long.
			options.MultipartBodyLengthLimit = 4000000000; // bytes
		});

		var authentication_builder = services.AddAuthentication(options =>
			{
				// These are the ASP.NET Identity scheme names that AddApplicationCookie and
				// AddExternalCookie register below.
				options.DefaultAuthenticateScheme = "Identity.Application";
				options.DefaultChallengeScheme = "Identity.Application";
				options.DefaultSignInScheme = "Identity.External";
			})
			.AddApplicationCookie("PriraTorIntegrationServer")
			.AddExternalCookie();

		// External identity management is added only when configured, while the API key scheme
		// below is always added.
		if (_configuration.AuthenticationOptions.IdentityManagement is not null)
		{
			authentication_builder.AddIdentityManagementAuthentication(_configuration.AuthenticationOptions.IdentityManagement);
		}
		
		authentication_builder.AddApiKey(_configuration.AuthenticationOptions.ServiceApiKey);
		
		// Replaces the framework's default policy provider, so named policies are resolved from
		// the authentication options.
		services.AddSingleton<IAuthorizationPolicyProvider>(_ => new AuthorisationPolicyProvider(_configuration.AuthenticationOptions));

		services.AddAuthorization();

		services.AddCors(options =>
		{
			// this defines a CORS policy called "default"
			options.AddDefaultPolicy(builder =>
			{
				// Without identity management the default policy allows no origin, so cross-origin
				// calls need an endpoint that uses the AllowAny policy.
				if (_configuration.AuthenticationOptions.IdentityManagement is not null)
				{
					_logger.LogInformation("Allowing CORS origin: {origin}", _configuration.AuthenticationOptions.IdentityManagement.Authority);
					
					// A null Authority falls back to an empty origin string.
					builder.WithOrigins(_configuration.AuthenticationOptions.IdentityManagement.Authority ?? String.Empty);
				}
			});

			options.AddPolicy("AllowAny",
				builder =>
				{
					builder.AllowAnyOrigin()
						.AllowAnyMethod()
						.AllowAnyHeader();
				});
		});

		services.AddSwaggerGen(ConfigureSwagger);
		services.AddSwaggerGenNewtonsoftSupport();
	}

	/// <summary>
	/// The XML docs are expected beside the assembly, for example C:\app\Contracts.dll becomes
	/// C:\app\Contracts.xml.
	/// </summary>
	private static string GetXmlCommentsPathForType(Type type)
    {
        return Path.ChangeExtension(type.Assembly.Location, ".xml");
    }
	
	public void Configure(IApplicationBuilder app)
	{
		// Folders must exist before the download manager and upload task store are resolved below.
		CreateFolders();
		
		_logger.LogInformation("Initialising IntegrationsManager");
		// Resolving forces the connector and plugin managers to load from the catalogue; a load
		// failure throws here and stops startup.
		app.ApplicationServices.GetRequiredService<IIntegrationsManager>();

		_logger.LogInformation("Initialising DownloadManager");
		// Cast to the concrete type to reach CloseExpired, which the interface does not expose.
		var download_manager = (DownloadManager)app.ApplicationServices.GetRequiredService<IDownloadManager>();

		download_manager.CloseExpired();

		var start_options = new UploadTaskService.StartOptions()
		{
			UploadWorkerThreadCount = _configuration.UploadWorkerThreadCount,
			DaysToKeepCompletedUploadTasks = _configuration.DaysToKeepCompletedUploadTasks,
			DaysToKeepDeletedUploadTasks = _configuration.DaysToKeepDeletedUploadTasks
		};
		
		_logger.LogInformation("Initialising UploadTaskService");
		((UploadTaskService)app.ApplicationServices.GetRequiredService<IUploadTaskService>()).Run(start_options);

		// Registered first so it wraps every later middleware. The fixed text is written before
		// the error is logged.
		app.UseExceptionHandler(builder =>
		{
			builder.Run(async context =>
			{
				context.Response.StatusCode = StatusCodes.Status500InternalServerError;
				context.Response.ContentType = "application/text";

				await context.Response.WriteAsync("Oops! Something went wrong.");

				var feature = context.Features.Get<IExceptionHandlerPathFeature>();
				builder.ApplicationServices.GetRequiredService<Microsoft.Extensions.Logging.ILogger<Startup>>()
					.LogError(feature!.Error, feature.Error.ToString());
			});
		});

		// Runs before the path base and routing, so they see the forwarded host and scheme.
		app.UseForwardedHeaders();

		// The path base is stripped before routing so routes match without it.
		if (!string.IsNullOrEmpty(_configuration.HostPathBase))
		{
			_logger.LogInformation("Use path base {PathBase}", _configuration.HostPathBase);
			app.UsePathBase(_configuration.HostPathBase);
		}

		app.UseRouting();

		// CORS must sit between routing and authentication for endpoint policies to apply.
		app.UseCors();

		// Authentication must precede authorisation, which reads the user it sets.
		app.UseAuthentication();
		app.UseAuthorization();

		app.UseEndpoints(endpoints =>
		{
			endpoints.MapDefaultControllerRoute();
			endpoints.MapRazorPages();
		});

		// Placed after UseEndpoints, so it only sees requests that no endpoint handled.
		app.UseStaticFiles(string.Empty, _configuration.WebContentFolder);

		app.UseSwagger();

		// The "v1" in the URL must match the document name given to SwaggerDoc in
		// ConfigureSwagger.
		app.UseSwaggerUI(options => options.SwaggerEndpoint("/swagger/v1/swagger.json", "API V1"));
	}

	private void CreateFolders()
	{
		if (!Directory.Exists(_configuration.DownloadsCacheFolder))
		{
			_logger.LogInformation("Creating downloads cache folder: " + _configuration.DownloadsCacheFolder);
			Directory.CreateDirectory(_configuration.DownloadsCacheFolder);
		}
		
		if (!Directory.Exists(_configuration.UploadTasksFolder))
		{
			_logger.LogInformation("Creating upload tasks services folder: " + _configuration.UploadTasksFolder);
			Directory.CreateDirectory(_configuration.UploadTasksFolder);
		}
	}
	
	private void ConfigureSwagger(SwaggerGenOptions options)
    {
	    // This document name is the "v1" segment of the Swagger endpoint URL used in Configure.
	    options.SwaggerDoc("v1", new OpenApiInfo { Title = "PriraTor Integration Services", Version = "1" });
	    options.EnableAnnotations();
	    options.UseAllOfToExtendReferenceSchemas();

	    // Uses the XML comments of the assembly that defines IntegrationInfo.
	    options.IncludeXmlComments(GetXmlCommentsPathForType(typeof(IntegrationInfo)));
	    
		options.OperationFilter<CommonHeadersFilter>();
		options.OperationFilter<StreamFromBodyOperationFilter>();
    }
    
    /// <summary>
    /// Produces compact JSON with enums written as their names.
    /// </summary>
    private static void ConfigureJsonFormatters(MvcNewtonsoftJsonOptions options)
    {
	    options.SerializerSettings.Formatting = Formatting.None;
	    options.SerializerSettings.Converters.Add(new StringEnumConverter());
	    options.SerializerSettings.ContractResolver = new JsonContractResolver();
    }

    /// <summary>
    /// The app switcher is enabled only when identity management has a non-empty Authority, which
    /// then becomes its base address.
    /// </summary>
    private static AppSwitcherOptions GetAppSwitcherOptions(AuthenticationOptions authentication_options)
    {
	    var authority = authentication_options.IdentityManagement?.Authority;
	    
	    if (!string.IsNullOrEmpty(authority))
	    {
		    return new AppSwitcherOptions()
		    {
			    Enabled = true,
			    BaseAddress = authority
		    };
	    }

	    return new AppSwitcherOptions()
	    {
		    Enabled = false,
		    BaseAddress = null
	    };
    }
    
    /// <summary>
    /// Set once by the constructor and read by the registration lambdas, which may run long after
    /// ConfigureServices returns.
    /// </summary>
    private readonly Microsoft.Extensions.Logging.ILogger _logger;
	private readonly IFileSystemUtil _fileSystemUtil;
	private readonly IIntegrationUtils _integrationUtils;
	private readonly IApplicationLicenseProvider _licenseProvider;
	private readonly ServiceConfiguration _configuration;
	private readonly IServerIdentification _serverIdentification;
	private readonly ICatalogueFileFactory _catalogueFileFactory;
}
