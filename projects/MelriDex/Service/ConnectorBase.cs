/*
 * Forms the shared base for one connector: it declares the connection settings, registers the
 * document, field-option and upload actions, and turns saved settings into pooled server
 * connections. Action factories receive this connector instance, and GetOrCreateConnection is the
 * one path that validates the host and credentials and then takes a connection from the pool. The
 * lazily created pool is the only state the instance holds, and it lives until Unload disposes it.
 * CheckUserAuth uses the same path and treats a successful library listing as proof that the
 * settings work.
 */
using System;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Core.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Sdk.Service.Extensions;
using PriraTor.Connectors.MelriDex.Service.Actions;


namespace PriraTor.Connectors.MelriDex.Service
{
    /// <summary>
    /// Subclasses supply Id, DisplayName and Description, and DisplayName is written into the host
    /// and username setting descriptions shown to users.
    /// </summary>
    public abstract class ConnectorBase : IConnector
    {
        /// <summary>
        /// One pool per connector instance, created on first use, holding up to 50 connections.
        /// </summary>
        private readonly Lazy<ConnectionPool> _connectionPool = new Lazy<ConnectionPool>(() => new ConnectionPool(50), isThreadSafe: true);

        // Setting Keys
        private const string HOST = "Host";
        /// <summary>
        /// Setting keys are the names stored in the connection settings and must stay stable.
        /// </summary>
        private const string AUTHENTICATION_TYPE = "AuthenticationType";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string USE_TRUSTED_PASSWORD = "UseTrustedPassword";

        /// <summary>
        /// These are the choices offered by the authentication list setting, and Credentials is
        /// passed separately as its default.
        /// </summary>
        private static readonly string[] AUTHENTICATION_TYPES = new[]
        {
            "Credentials",
            "Windows"
        };

        // Setting Options
        private const string CREDENTIALS_AUTHENTICATION_TYPE = "Credentials";
        private const string WINDOWS_AUTHENTICATION_TYPE = "Windows";

        public abstract string Id { get;  }
        public abstract string DisplayName { get; }
        public abstract string Description { get; }

        /// <summary>
        /// Reports healthy without contacting the server.
        /// </summary>
        public bool Heartbeat(IBasicContext context)
        {
            return (true);
        }

        /// <summary>
        /// Registers nothing in the service collection, so loading cannot fail.
        /// </summary>
        public bool Load(IBasicContext context, IServiceCollection service_collection)
        {
            return (true);
        }

        /// <summary>
        /// Each factory builds a fresh action bound to this connector, so actions can reach its
        /// connection logic. The same key can carry two action kinds, as DocumentAndFolder does for
        /// browse and search and FieldOption does for search and lookup.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<IBrowse,DocumentAndFolderBrowse> (() => new DocumentAndFolderBrowse(this), new ActionDescription("DocumentAndFolder", "Browse Documents and Folders", "Browse for a document or folder."));
            actions.RegisterType<ISearch,DocumentAndFolderSearch> (() => new DocumentAndFolderSearch(this), new ActionDescription("DocumentAndFolder", "Search Documents and Folders", "Search for a document or folder."));

            actions.RegisterType<ILookup,DocumentTypeLookup> (() => new DocumentTypeLookup(this), new ActionDescription("DocumentType", "Lookup Document Types", "Lookup document types."));

            actions.RegisterType<ISearch,FieldOptionSearch> (() => new FieldOptionSearch(this), new ActionDescription("FieldOption", "Search Field Options", "Search available options for combo/lookup field."));
            actions.RegisterType<ILookup,FieldOptionLookup> (() => new FieldOptionLookup(this), new ActionDescription("FieldOption", "Lookup Field Options", "Lookup available options for combo/lookup field."));
                      
            actions.RegisterType<IUpload,UploadDocument> (() => new UploadDocument(this), new ActionDescription("UploadDocument", "Upload Document", "Upload a new document or revision."));
        }

        /// <summary>
        /// The check box stores "true" or "false" and defaults to unticked, which matches the false
        /// fallback used when the value is read.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(HOST, HOST, $"The {DisplayName} Server Url.");
            setting_definitions.AddListSetting(AUTHENTICATION_TYPE, "Authentication Type", "The authentication type", CREDENTIALS_AUTHENTICATION_TYPE, AUTHENTICATION_TYPES);
            setting_definitions.AddTextSetting(USERNAME, USERNAME, $"The {DisplayName} server logon username.");
            setting_definitions.AddPasswordSetting(PASSWORD, PASSWORD, $"The logon username's respective password.");
            setting_definitions.AddCheckBoxSetting(USE_TRUSTED_PASSWORD, "Use trusted password", "Use a trusted password for impersonation.", "true", "false", false);

            return (true);
        }

        /// <summary>
        /// On success the tuple holds a connection and a null error, and on any failure it holds a
        /// null connection and a message. The caller owns the returned connection and must dispose
        /// it, as CheckUserAuth does with a using block. The host and user name checks run before
        /// Acquire so that bad settings never take a pool slot.
        /// </summary>
        internal (StatusCodes result, IPooledConnection connection, string error) GetOrCreateConnection(ILogger logger, ISettings connection_settings)
        {
            try
            {
                // An absolute URI is required, so a bare server name without a scheme fails here
                // and is reported with the raw value.
                if (!Uri.TryCreate(connection_settings[HOST].Value, UriKind.Absolute, out var serverUri))
                {
                    logger.LogWarning("Host is not a valid URI: " + connection_settings[HOST].Value);
                    return (StatusCodes.FailedWithError, null, "Host is not a valid URI: " + connection_settings[HOST].Value);
                }

                var session_parameters = new SessionParameters();
                session_parameters.ServiceBaseUrl = serverUri;

                string authentication_type = connection_settings[AUTHENTICATION_TYPE].Value;
                // Any value other than exactly "Windows", including empty or unknown values, falls
                // back to credentials authentication.
                session_parameters.AuthenticationType = (authentication_type == CREDENTIALS_AUTHENTICATION_TYPE || authentication_type != WINDOWS_AUTHENTICATION_TYPE ? AuthenticationTypes.Credentials : AuthenticationTypes.Windows);
                // Both values are copied even for Windows authentication, where the check below
                // does not require them.
                session_parameters.UserName = connection_settings[USERNAME].Value;
                session_parameters.Password = connection_settings[PASSWORD].Value;

                // With a trusted password, the configured user name is also used as the user to
                // impersonate.
                if (connection_settings[USE_TRUSTED_PASSWORD].ValueAsBoolean(false))
                    session_parameters.ImpersonateUser = connection_settings[USERNAME].Value;

                // Credentials authentication needs a user name; Windows authentication does not.
                if (session_parameters.AuthenticationType == AuthenticationTypes.Credentials && string.IsNullOrEmpty(session_parameters.UserName) && string.IsNullOrEmpty(session_parameters.ImpersonateUser))
                {
                    logger.LogWarning("Username is required");
                    return (StatusCodes.FailedWithError, null, "Username is required.");
                }

                // May block while all pool slots are in use; a full pool with no idle connection
                // surfaces as an error result.
                var pooled_connection = _connectionPool.Value.Acquire(logger, session_parameters);
                return (StatusCodes.Success, pooled_connection, null);
            }
            catch (Exception exception)
            {
                // A missing setting key or a failure inside Acquire is caught here and returned as
                // FailedWithError with the exception message, so callers get a result instead of
                // an exception.
                logger.LogWarning(exception, exception.ToString());
                return (StatusCodes.FailedWithError, null, exception.Message);
            }
        }

        /// <summary>
        /// Declares that no interactive sign-in step is needed, because the connection settings
        /// hold everything used to authenticate.
        /// </summary>
        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            authorisation_parameters.Type = InteractiveAuthorisationTypes.None;

            return (true);
        }

        /// <summary>
        /// Any failure from GetOrCreateConnection, such as an invalid host or a missing user name,
        /// is returned with its status and message unchanged.
        /// </summary>
        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            try
            {
                var (result, connection, error) = GetOrCreateConnection(context.Logger, connection_settings);

                if (result != StatusCodes.Success)
                    return (new ActionResult(result, error));

                using (connection)
                {
                    // Listing libraries serves as the authentication check; disposing the
                    // connection afterwards returns it to the pool.
                    var libraries = connection.Instance.GetLibraryNodesAsync().GetAwaiter().GetResult();

                    // A failed listing passes the server's status code and error message straight
                    // back to the caller.
                    if (!libraries.Success)
                        return (new ActionResult(libraries.StatusCode, libraries.ErrorMessage));
                }

                // A success result carries no message, and the cast tells the compiler which
                // ActionResult constructor to use.
                return (new ActionResult(StatusCodes.Success, (string)null));
            }
            catch (Exception exception)
            {
                // This catches exceptions raised by the library call or by disposing the
                // connection, after the earlier connection errors have already been handled.
                context.Logger.LogWarning(exception, exception.ToString());
                return (new ActionResult(StatusCodes.FailedWithError, exception.Message));
            }
        }

        /// <summary>
        /// Returns false only when disposing the pool throws. Calling Unload a second time does
        /// nothing, because the pool's IsDisposed flag is checked first.
        /// </summary>
        public bool Unload(IBasicContext context)
        {
            try
            {
                // Skips creating a pool just to dispose it when none was ever used.
                if (_connectionPool.IsValueCreated && !_connectionPool.Value.IsDisposed)
                    _connectionPool.Value.Dispose();

                return (true);
            }
            catch (Exception exception)
            {
                context.Logger.LogWarning(exception, exception.ToString());
                return (false);
            }
        }
    }
}
