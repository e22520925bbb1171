using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.WebApps.Diagnostics;
using PriraTor.WebApps.Metadata;
using PriraTor.WebApps.Pages;
using PriraTor.WebApps.Pages.Indexing;
using PriraTor.WebApps.SDK.Pages.Forms;

namespace PriraTor.Connectors.Ewa.Library
{
    /// <summary>
    /// Delegate for logging an exception.
    /// </summary>
    /// <param name="log_level">Log Level</param>
    /// <param name="ex">The exception to log.</param>
    /// <param name="log_inner_exceptions">Whether the inner exceptions are logged as well.</param>
    public delegate void EwaClientExceptionLogger(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);

    /// <summary>
    /// Delegate for logging a message.
    /// </summary>
    /// <param name="log_level">Log Level</param>
    /// <param name="message">The descriptive message.</param>
    /// <param name="args">Any message formatting parameters</param>
    public delegate void EwaClientLogger(LogLevel log_level, string message, params object[] args);

    /// <summary>
    /// This is the untyped form of an async call that returns a ClientResult.
    /// </summary>
    public delegate Task<ClientResult> ParamsAction();

    /// <summary>
    /// This is the typed form, for calls whose ClientResult carries a value of type T.
    /// </summary>
    public delegate Task<ClientResult<T>> ParamsAction<T>();

    /// <summary>
    /// Interface definition for the Web API.
    /// </summary>
    public interface IEwaClient
    {
        #region Properties  

        /// <summary>
        /// This is a settable callback, so the host can route client log messages into its own log.
        /// </summary>
        EwaClientLogger LoggerCallback { get; set; }
        /// <summary>
        /// This is the matching callback for exceptions. It can also log inner exceptions.
        /// </summary>
        EwaClientExceptionLogger ExceptionLoggerCallback { get; set; }
        /// <summary>
        /// It exposes the parameters the client was created or connected with.
        /// </summary>
        ConnectionParamsBase ConnectionParams { get; }

        #endregion

        #region Methods

        void LogMessage(LogLevel log_level, string message);
        void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);

        /// <summary>
        /// Connect to Ewa service and tests the connection settings against the server.
        /// </summary>
        /// <param name="connection_params">The connection parameters.</param>
        /// <returns>A ClientResult indicating pass or fail.</returns>
        Task<ClientResult> ConnectAsync(ConnectionParamsBase connection_params, CancellationToken cancellation_token = default);

        /// <summary>
        /// This overload tests the settings the client already holds.
        /// </summary>
        Task<ClientResult> TestConnectionSettingsAsync(CancellationToken cancellation_token = default);

        /// <summary>
        /// This overload tests an explicit server URL and application id without relying on the
        /// stored parameters.
        /// </summary>
        Task<ClientResult> TestConnectionSettingsAsync(string serverUrl, string appId, CancellationToken cancellation_token = default);

        /// <summary>
        /// Returns a list of <see cref="IndexingPage"/> items from the server.
        /// </summary>
        /// <returns>A list of <see cref="IndexingPage"/> items from the server.</returns>
        Task<ClientResult<IEnumerable<IndexingPage>>> GetRiaPagesAsync(CancellationToken cancellation_token = default);

        /// <summary>
        /// Return a list of the <see cref="WebApps.Pages.Indexing.QueueType"/> items from the server.
        /// </summary>
        /// <param name="page_id">The id of the <see cref="IndexingPage"/>.</param>
        /// <returns>A list of <see cref="WebApps.Pages.Indexing.QueueType"/> items from the server.</returns>
        Task<ClientResult<IEnumerable<QueueType>>> GetQueueTypesAsync(string page_id, CancellationToken cancellation_token = default);

        /// <summary>
        /// Returns list of <see cref="WebApps.Pages.Indexing.Queue"/> items from the server.
        /// </summary>
        /// <param name="type_id">The id of the <see cref="WebApps.Pages.Indexing.QueueType"/> to return the list of queues for..</param>
        /// <returns>A list of <see cref="WebApps.Pages.Indexing.Queue"/> items from the server.</returns>
        Task<ClientResult<IEnumerable<Queue>>> GetQueuesAsync(string type_id, CancellationToken cancellation_token = default);

        /// <summary>
        /// Retrieve the <see cref="Queue"/> based on the <paramref name="name"/> or create a new one.
        /// </summary>
        /// <param name="type_id">The id of the <see cref="WebApps.Pages.Indexing.QueueType"/>.</param>
        /// <param name="page_id">The id of the <see cref="IndexingPage"/>.</param>
        /// <param name="name">The name of the <see cref="WebApps.Pages.Indexing.Queue"/>.</param>
        /// <returns>A <see cref="WebApps.Pages.Indexing.Queue"/></returns>
        Task<ClientResult<Queue>> GetOrCreateQueueByNameAsync(Guid? type_id, string page_id, string name, CancellationToken cancellation_token = default);

        /// <summary>
        /// It uploads one file with its metadata and returns the new document id as a Guid. Every
        /// placement argument may be null. RiaUploadProvider passes the page, queue type, queue and
        /// stage it resolved, any of which can be missing.
        /// </summary>
        Task<ClientResult<Guid>> UploadAsync(string page_id, Guid? type_id, Guid? queue_id, Guid? stage_id, string file_path, IMetadataCollection metadata, CancellationToken cancellation_token = default);

        /// <summary>
        /// Get a list of the upload fields from the server based on the specified <paramref name="page_id"/>.
        /// </summary>
        /// <param name="page_id">The id of the <see cref="IndexingPage"/>.</param>
        /// <returns>List of upload field <see cref="MetadataDefinitionModel"/> items.</returns>
        Task<ClientResult<IEnumerable<MetadataDefinitionModel>>> GetUploadFieldsAsync(string page_id, CancellationToken cancellation_token = default);

        /// <summary>
        /// It creates a saved form on the given page. The metadata, campaign id and notification
        /// address are all optional and default to null.
        /// </summary>
        Task<ClientResult<SavedForm>> CreateDfaFormAsync(string page_id, IMetadataCollection metadata = null, Guid? campaign_id = null, string notification_address = null, CancellationToken cancellation_token = default);

        #endregion
    }
}
