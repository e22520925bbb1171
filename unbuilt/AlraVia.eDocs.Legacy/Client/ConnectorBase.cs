/*
 * Provides the shared connection logic for the document-management connectors and leaves
 * subclasses to supply the two client types and the tests that recognise them. It defines library,
 * user and password connection settings, and it registers the import, output, upload and browse
 * actions with itself as their connector. It caches one client in _edocsHandler, which every
 * action reaches through GetOrCreateClient. That method uses a PCD client in routing or service
 * mode and a DM client otherwise, replacing a cached client of the wrong kind, then calls Connect
 * each time. Unload disconnects and drops the cached client.
 */
using PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Windows.Forms;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client
{
    /// <summary>
    /// Implements the template functionality needed by the eDOCS digital capture connector
    /// </summary>
    public abstract class ConnectorBase : IClientConnector
    {
        #region private member variables

        /// <summary>
        /// Connection setting keys; LIBRARY and PASSWORD also serve as the visible labels in
        /// SettingDefinitions.
        /// </summary>
        private const string LIBRARY = "Library";
        private const string USERID = "UserId";
        private const string PASSWORD = "Password";

        /// <summary>
        /// The single client shared by all actions. It stays null until GetOrCreateClient creates
        /// one, and it is set back to null after a failed connect, an exception or Unload, so the
        /// next call builds a fresh client.
        /// </summary>
        private IEdocsClient _edocsHandler;
        #endregion
        #region private methods

        /// <summary>
        /// Subclasses supply both client kinds and a type test for each; GetOrCreateClient uses the
        /// tests to detect a cached client of the wrong kind for the current mode.
        /// </summary>
        protected abstract IEdocsClient CreateDMClient(IContext context);
        protected abstract IEdocsClient CreatePCDClient(IContext context);
        protected abstract bool IsDMClient(IEdocsClient client);
        protected abstract bool IsPCDClient(IEdocsClient client);

        #endregion

        #region IClientConnector interface members

        /// <summary>
        /// Monitors whether the connector client process is running
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public ActionResult Heartbeat(IContext context)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// Called when the connector is loaded into memory. Do not attempt to call the eDOCS SDK libraries
        /// until this method has been called.
        /// </summary>
        public ActionResult Load(IContext context)
        {
            return ActionResult.Success;
        }


        /// <summary>
        /// Registers the actions provided by this connector
        /// </summary>
        /// <param name="context"></param>
        /// <param name="actions"></param>
        public void RegisterActions(IContext context, IConnectorActions actions)
        {
            // Each factory passes this connector in, so every action instance works through the
            // same cached client via GetOrCreateClient.
            actions.RegsiterType<IJobImportDocument, JobImportDocumentProvider>(() => new JobImportDocumentProvider(this));
            actions.RegsiterType<IJobOutputDocument, JobOutputDocumentProvider>(() => new JobOutputDocumentProvider(this));
            actions.RegsiterType<IKfiBrowse, ColumnValueBrowseProvider>(() => new ColumnValueBrowseProvider(this));
            actions.RegsiterType<IKfiBrowse, FilePartBrowseProvider>(() => new FilePartBrowseProvider(this));
            actions.RegsiterType<IKfiBrowse, FolderBrowseProvider>(() => new FolderBrowseProvider(this));
            actions.RegsiterType<IKfiBrowse, TrusteeBrowseProvider>(() => new TrusteeBrowseProvider(this));
            actions.RegsiterType<IUploadDocument, UploadDocumentProvider>(() => new UploadDocumentProvider(this));
        }


        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(LIBRARY, LIBRARY, "Enter the name of the eDocs DM Library");
            // The user ID defaults to an operator-name placeholder, which GetOrCreateClient
            // resolves with context.ReplacePlaceholders before connecting.
            setting_definitions.AddTextSetting(USERID, "User ID", "Enter the User ID to access the eDocs DM Library", ConnectorTextBoxValidations.AllowAll, "<<(Operator Name)>>");
            setting_definitions.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password to access the eDocs DM Library");

            return true;
        }


        /// <summary>
        /// Returns true with a connected client, or false. Example: a client built earlier in
        /// interactive mode is a DM client. If the next call arrives in routing mode, IsDMClient is
        /// true, so that client is disconnected and replaced by a PCD client before connecting. A
        /// cached client of the right kind is reused, but Connect still runs on every call.
        /// </summary>
        bool IClientConnector.GetOrCreateClient(IContext context, ISettings connection_settings, out IEdocsClient client)
        {
            client = null;
            try
            {
                var library = connection_settings[LIBRARY].Value;
                var userId = context.ReplacePlaceholders(connection_settings[USERID].Value);
                // Only the password also resolves secure placeholders; the library name is used
                // exactly as entered.
                var passwd = context.ReplacePlaceholders(connection_settings[PASSWORD].Value, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true });

                // Unattended modes get a PCD client with its user-error callback cleared.
                // Interactive mode gets a DM client whose callback is context.LogUserErrorMessage.
                if (context.RoutingMode || context.RunningAsService)
                {
                    if (IsDMClient(_edocsHandler))
                    {
                        _edocsHandler.Disconnect();
                        _edocsHandler = null;
                    }

                    if (_edocsHandler == null)
                    {
                        context.LogDebugMessage(LogLevel.Trace, "Initialising PCDClient");
                        _edocsHandler = CreatePCDClient(context);
                    }
                    _edocsHandler.LogUserErrorCallback = null;
                }
                else
                {
                    if (IsPCDClient(_edocsHandler))
                    {
                        _edocsHandler.Disconnect();
                        _edocsHandler = null;
                    }

                    if (_edocsHandler == null)
                    {
                        context.LogDebugMessage(LogLevel.Trace, "Initialising DMClient");
                        _edocsHandler = CreateDMClient(context);
                    }
                    _edocsHandler.LogUserErrorCallback = context.LogUserErrorMessage;
                }

                // Must come after a client is chosen, because SetParentWindow returns without
                // doing anything while _edocsHandler is null.
                SetParentWindow(context, context.OwnerWindow);

                context.LogDebugMessage(LogLevel.Trace, "Connecting to server");

                string errorMsg;
                if (_edocsHandler.Connect(library, userId, passwd, out errorMsg))
                {
                    context.LogDebugMessage(LogLevel.Trace, $"Connected to library {library}");
                    client = _edocsHandler;
                    return true;
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Error, $"Connect to eDocs library failed. Error = {errorMsg}");
                    context.LogUserErrorMessage($"Connect to eDocs library failed. Error = {errorMsg}");
                    // Dropping the client makes the next call create a new one instead of reusing
                    // the client whose connect failed.
                    _edocsHandler = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                context.LogException(ex);
                _edocsHandler = null;
                return false;
            }
        }


        /// <summary>
        /// Called when the eDOCS digital capture connector is unloaded from memory. Do not attempt to
        /// use the eDOCS client libraries after this method has been called.
        /// </summary>
        public ActionResult Unload(IContext context)
        {
            try
            {
                // The null-conditional call lets Unload succeed even if no client was ever
                // created.
                _edocsHandler?.Disconnect();
                _edocsHandler = null;
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogException(ex);
                return ActionResult.Failed;
            }
        }


        /// <summary>
        /// Sets the client's ParentWindow to IntPtr.Zero in routing or service mode and to
        /// owner.Handle otherwise. Does nothing before a client exists; exceptions are logged and
        /// swallowed.
        /// </summary>
        public void SetParentWindow(IContext context, IWin32Window owner)
        {
            if (_edocsHandler == null)
                return;

            try
            {
                if (context.RoutingMode || context.RunningAsService)
                {
                    _edocsHandler.ParentWindow = IntPtr.Zero;
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Debug, $"Setting eDOCS parent window handle: {owner.Handle}");
                    _edocsHandler.ParentWindow = owner.Handle;
                }
            }
            catch (Exception ex)
            {
                context.LogException(ex);
            }
        }
        #endregion
    }
}
