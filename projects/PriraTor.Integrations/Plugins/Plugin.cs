/*
 * Represents one plugin assembly and manages the host process and callback server that run it. The
 * constructor only records manifest data, license flags and a PDF beside the assembly; nothing
 * starts until Load or EnsureLoaded. Loading starts a gRPC callback server, then a
 * PluginHostService given that server's port, and wraps it in six typed clients. The same object
 * serves those clients as request-context factory and error publisher, reading whichever
 * IPluginContext is attached. Unload kills the host and stops the server; Dispose unloads once and
 * then makes Load throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Integrations.Grpc;
using PriraTor.Integrations.Licensing;
using PriraTor.Integrations.Plugins.ApplicationServices;
using PriraTor.PluginHost.Shared.PluginHostServices;
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using PriraTor.Licensing.Models;
using PriraTor.Plugins.Manifest;

namespace PriraTor.Integrations.Plugins;

public sealed class Plugin : IPluginContextAccessor, IRequestContextFactory, IUserErrorMessagePublisher, IDisposable
{
    private bool _isLoaded;
    private readonly ILogger _logger;
    private readonly IDocumentCombinerFactory _documentCombinerFactory;
    private GrpcServer? _callbackServer;
    private PluginHostService? _client;
    private IPluginContext? _currentContext;
    /// <summary>
    /// Volatile, so a dispose on one thread is seen by ThrowIfDisposed on another.
    /// </summary>
    private volatile bool _isDisposed;


	public string Id { get; }
	public string Version { get; }
	public string DisplayName { get; }
	public Uri? DocumentationPath { get; }
	public string AssemblyPath { get; }
	public string TypeName { get; }
	public bool CreatedByOI { get; }
	public bool LicensedForOutput { get; }
	public bool LicensedForKfi { get; }
    public bool LicensedForUpload { get; }

    public bool IsLicensed { get; }
	public bool SupportsJobImport { get; set; }
	public bool SupportsJobOutput { get; set; }
	public bool SupportsKfiBrowse { get; set; }
    public bool SupportsUpload { get; set; }

	/// <summary>
	/// When true, the compiler treats all six client properties as non-null; Load assigns all six
	/// before setting it true.
	/// </summary>
	[MemberNotNullWhen(true, nameof(ConnectionInterface), nameof(ImportInterface), nameof(OutputInterface), nameof(KfiInterface), nameof(ValidationInterface), nameof(UploadInterface))]
    public bool IsLoaded
    {
		[MemberNotNullWhen(true, nameof(ConnectionInterface), nameof(ImportInterface), nameof(OutputInterface), nameof(KfiInterface), nameof(ValidationInterface), nameof(UploadInterface))]
		private set => _isLoaded = value;
        get => _isLoaded;
    }

    public ConnectionClient? ConnectionInterface { get; private set; }
    public ImportClient? ImportInterface { get; private set; }
    public OutputClient? OutputInterface { get; private set; }
    public KfiBrowseClient? KfiInterface { get; private set; }
    public ValidationClient? ValidationInterface { get; private set; }
    public UploadClient? UploadInterface { get; private set; }


	/// <summary>
	/// IsLicensed is true when any of the three license checks passes; the Supports flags come from
	/// the manifest and stay settable afterward.
	/// </summary>
	public Plugin(string assembly_path, string assembly_version, PluginInfo plugin_info, PluginLicenseQuery license, IDocumentCombinerFactory document_combiner_factory, ILogger logger)
    {
        _logger = logger;
		_documentCombinerFactory = document_combiner_factory;
		var file_version_info = FileVersionInfo.GetVersionInfo(assembly_path);

		Id = plugin_info.Id;
		DisplayName = plugin_info.DisplayName;
		Version = assembly_version;
		AssemblyPath = assembly_path;
		TypeName = plugin_info.TypeName;
		CreatedByOI = license.IsDevelopedByFenbeVo();
		DocumentationPath = ResolveDocumentationPath(_logger, AssemblyPath);
		LicensedForOutput = license.IsLicensedToRunOutput();
		LicensedForKfi = license.IsLicensedToRunKfi();
		LicensedForUpload = license.IsLicensedToRunUpload();
		IsLicensed = LicensedForOutput || LicensedForKfi || LicensedForUpload;
		SupportsJobImport = plugin_info.SupportsJobImport;
		SupportsJobOutput = plugin_info.SupportsJobOutput;
		SupportsKfiBrowse = plugin_info.SupportsKfiBrowse;
        SupportsUpload = plugin_info.SupportsUpload;
	}

	/// <summary>
	/// Builds the callback server before the host client, since the host is given the server's
	/// port; each part is built only if missing, so a retry after a partial failure reuses what
	/// exists.
	/// </summary>
	[MemberNotNull(nameof(_client), nameof(_callbackServer))]
    private void EnsurePluginClient()
    {
        if (_callbackServer == null)
        {
			// Services the plugin host can call back into; two of them receive this Plugin itself.
			var services = new object[]
			{
				new LoggerService(_logger),
				new DocumentCombinerService(_documentCombinerFactory, _logger),
				new ReplacePlaceholderService(this, _logger),
				new AdhocSettingService(this, _logger),
			};

			_callbackServer = new GrpcServer(services);
			_callbackServer.Start();
        }
        if (_client == null)
        {
			_client = new PluginHostService(_callbackServer.Port, AssemblyPath, _logger);
        }
	}

	public void EnsureLoaded()
	{
        // Load reports failure by logging and returning false, so this turns that into an
        // exception.
        if (!IsLoaded && Load() == false)
        {
            throw new Exception($"Load plugin '{DisplayName}' failed");
        }
    }

	/// <summary>
	/// Exceptions while creating clients are logged and swallowed, giving false; a call after a
	/// successful load does nothing and returns true.
	/// </summary>
	public bool Load()
	{
		ThrowIfDisposed();

        if (!IsLoaded)
		{
			try
			{
                EnsurePluginClient();
				// Each client gets this Plugin as both its request-context factory and its error
				// publisher, so every call reads the context attached at that moment.
				ConnectionInterface = new ConnectionClient(_client, this, this);
				ImportInterface = new ImportClient(_client, this, this);
				OutputInterface = new OutputClient(_client, this, this);
				KfiInterface = new KfiBrowseClient(_client, this, this);
				ValidationInterface = new ValidationClient(_client, this, this);
                UploadInterface = new UploadClient(_client, this, this);
				IsLoaded = true;
			}
			catch(Exception ex)
			{
                _logger.LogError("{ex}", ex);
			}
		}
		return IsLoaded;
	}

	public void AttachContext(IPluginContext context)
    {
	    _currentContext = context;
    }

	public void DetachContext()
    {
	    _currentContext = null;
    }

	/// <summary>
	/// With no context attached, requests and published messages use the shared default instance.
	/// </summary>
	public IPluginContext CurrentContextOrDefault => _currentContext ?? DefaultPluginContext.Instance;

 	IPluginContext IPluginContextAccessor.PluginContext => CurrentContextOrDefault;

	/// <summary>
	/// Called by the clients for each request, so the owner window and dialog setting follow
	/// whatever context is attached when the call is made.
	/// </summary>
	RequestContext IRequestContextFactory.Create()
	{
		var context = CurrentContextOrDefault;
		if (_logger.IsEnabled(LogLevel.Trace))
		{
			_logger.LogTrace("RequestContext: OwnerHwnd={OwnerHwnd} SuppressDialogs={SuppressDialogs}", context.OwnerHwnd, context.SuppressDialogs);
		}
		return new RequestContext
		{
			OwnerHwnd = context.OwnerHwnd.ToInt32(),
			SuppressDialogs = context.SuppressDialogs,
		};
	}

	/// <summary>
	/// Appends to the context's message list, creating it on first use, so messages from successive
	/// calls accumulate on the same context.
	/// </summary>
	void IUserErrorMessagePublisher.Publish(IEnumerable<string> messages)
	{
		var context = CurrentContextOrDefault;
		(context.UserErrorMessages ??= [])
			.AddRange(messages);
	}

	/// <summary>
	/// Returns false only when teardown throws; called while not loaded it does nothing and returns
	/// true. Clients are dropped before the host is killed and the server stopped.
	/// </summary>
	public bool Unload()
	{
		try
        {
			if(IsLoaded)
			{
				ConnectionInterface = null;
				ImportInterface = null;
				OutputInterface = null;
				KfiInterface = null;
				ValidationInterface = null;
				UploadInterface = null;
				if (_client is not null)
				{
					_client.Kill();
					_client = null;
				}
				if (_callbackServer is not null)
				{
					_callbackServer.Stop();
					_callbackServer = null;
				}

				IsLoaded = false;
			}
        }
        catch(Exception ex)
        {
            _logger.LogError("{ex}", ex);
			return false;
        }
        return true;
    }

	/// <summary>
	/// Takes the first PDF the directory listing returns beside the assembly; any error is logged
	/// and gives null.
	/// </summary>
	private static Uri? ResolveDocumentationPath(ILogger log, string assembly_path)
	{
		try
		{
			var plugin_directory = Path.GetDirectoryName(assembly_path);
			if(Directory.Exists(plugin_directory))
			{
				var documentation_file = Directory.GetFiles(plugin_directory, "*.pdf").FirstOrDefault();
				if(documentation_file != null)
				{
					return new Uri(documentation_file);
				}
			}
		}
		catch(Exception ex)
		{
			log.LogError("{ex}", ex);
		}
		return null;
	}

	public bool IsDisposed => _isDisposed;

    private void ThrowIfDisposed()
    {
        if (_isDisposed)
        {
            throw new ObjectDisposedException(nameof(Plugin));
        }
    }

    /// <summary>
    /// Runs Unload at most once; the flag is set even if Unload fails, so a later Load throws
    /// ObjectDisposedException.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (!_isDisposed)
        {
            if (disposing)
            {
                try
                {
                    this.Unload();
                }
                catch (Exception ex)
                {
                    _logger.LogError("{ex}", ex);
                }
            }
			_isDisposed = true;
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
