/*
 * Wraps a remote authority client. Each IAuthorityClient member forwards its call unchanged, then
 * fetches the log entries queued on the remote side and replays them through the local
 * PluginLogger. The replay runs in a finally block, so it happens whether the forwarded call
 * returns or throws. An exception from the remote call still reaches the caller after the replay.
 * Errors during the replay itself are caught and logged, so they never replace the call's result
 * or exception.
 */
using System;
using PriraTor.PluginUtils.Common;

namespace PriraTor.Plugins.Authority.Library
{
    public class AuthorityClientProxy : IAuthorityClient
    {
        readonly PluginLogger _logger;
        readonly IRemoteAuthorityClient _client;

        public AuthorityClientProxy(PluginLogger logger, IRemoteAuthorityClient client)
        {
            _logger = logger;
            _client = client;
        }

        #region IAuthorityClient implementation

        /// <summary>
        /// Every member below follows the same pattern: forward to _client, then drain the remote
        /// log queue in finally.
        /// </summary>
        public string UserName
        {
            get
            {
                try
                {
                    return _client.UserName;
                }
                finally
                {
                    ProcessLogMessages();
                }
            }
        }

        public string ServerName
        {
            get
            {
                try
                {
                    return _client.ServerName;
                }
                finally
                {
                    ProcessLogMessages();
                }
            }
        }

        public bool Connected
        {
            get
            {
                try
                {
                    return _client.Connected;
                }
                finally
                {
                    ProcessLogMessages();
                }
            }
        }

        public bool GetModuleData(string lookup_query, string data_field, out string data_value, out string error_message)
        {
            try
            {
                // The out values come from the remote call. If that call throws, the exception
                // propagates after the replay.
                return _client.GetModuleData(lookup_query, data_field, out data_value, out error_message);
            }
            finally
            {
                ProcessLogMessages();
            }
        }

        public bool Initialise(out string error_message)
        {
            try
            {
                return _client.Initialise(out error_message);
            }
            finally
            {
                ProcessLogMessages();
            }
        }

        public bool ShowModuleXml(string prog_alias, string data_field, string description_format, out string data_value, out string description)
        {
            try
            {
                return _client.ShowModuleXml(prog_alias, data_field, description_format, out data_value, out description);
            }
            finally
            {
                ProcessLogMessages();
            }
        }

        #endregion

        #region helper methods

        // Replays the log messages cached by the remote client through the local logger.
        void ProcessLogMessages()
        {
            try
            {
                // When the remote side is WcfAuthorityClient, this fetch also empties its cache,
                // so each entry is replayed once.
                var messages = _client.GetQueuedLogMessages();

                // A null or empty result logs nothing, not even the header and footer lines.
                if (messages != null && messages.Length > 0)
                {
                    _logger.LogInfoNormal("Replaying remote client log messages...");

                    foreach (var message in messages)
                    {
                        // The prefix sets replayed remote entries apart from local ones in the
                        // same log.
                        string text = "==> " + message.LogMessage;

                        // This mapping reverses CacheLogger's translation, so levels round-trip.
                        // For example, a remote Critical entry is queued as WarnSevere and logged
                        // here again as Critical. A value matching no case is dropped without
                        // logging.
                        switch (message.LogLevel)
                        {
                            case LogLevel.ErrorSevere:
                                _logger.LogErrorSevere(text);
                                break;
                            case LogLevel.InfoDetail:
                                _logger.LogInfoDetail(text);
                                break;
                            case LogLevel.InfoNormal:
                                _logger.LogInfoNormal(text);
                                break;
                            case LogLevel.TodoItem:
                                _logger.LogTodoItem(text);
                                break;
                            case LogLevel.WarnNormal:
                                _logger.LogWarnNormal(text);
                                break;
                            case LogLevel.WarnSevere:
                                _logger.LogWarnSevere(text);
                                break;
                        }
                    }

                    _logger.LogInfoNormal("Finished replaying remote client log messages");
                }
            }
            catch (Exception ex)
            {
                // Failures while fetching the queue, such as a broken channel, are logged here and
                // go no further.
                _logger.LogException(ex);
            }
        }

        #endregion
    }
}
