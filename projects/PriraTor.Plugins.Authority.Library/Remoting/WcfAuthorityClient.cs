/*
 * Provides the service object hosted by RemotingServer. It inherits AuthorityDotNetClient's
 * AuthDRIX behaviour and gives the base class a CacheLogger. Every entry the base class logs is
 * therefore echoed to the console and queued. GetQueuedLogMessages returns the queue and empties
 * it, so AuthorityClientProxy can replay the entries on the calling side. With a single instance,
 * one object and one queue serve every call.
 */
using System;
using PriraTor.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;

namespace PriraTor.Plugins.Authority.Library.Remoting
{
    /// <summary>
    /// Single instance mode matches RemotingServer passing a ready-made instance to ServiceHost.
    /// Exception details are returned to the client inside faults.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single)]
    class WcfAuthorityClient : AuthorityDotNetClient, IRemoteAuthorityClient
    {
        private readonly CacheLogger _logger;

        /// <summary>
        /// The private constructor lets the public one create one CacheLogger and hand it both to
        /// the base class and to the _logger field.
        /// </summary>
        private WcfAuthorityClient(CacheLogger logger)
            : base(logger)
        {
            _logger = logger;
        }

        public WcfAuthorityClient()
            : this(new CacheLogger())
        {
        }

        #region interface implementation

        /// <summary>
        /// Each call returns the entries logged since the previous call. For example, three queued
        /// entries are returned once, and the next call gets an empty array.
        /// </summary>
        public MessageInfo[] GetQueuedLogMessages()
        {
            return _logger.GetAndClearMessages();
        }

        #endregion

        #region logging

        // The CacheLogger class caches the log messages for querying by the client 
        // proxy across the service channel.
        private class CacheLogger : ILogging
        {
            public void LogPluginMessage(string log_message, PluginDebugLevel log_level)
            {
                var info = new MessageInfo
                {
                    LogMessage = log_message
                };

                // AuthorityClientProxy reverses this mapping, so each level is restored on the
                // client side.
                switch (log_level)
                {
                    case PluginDebugLevel.Debug:
                        info.LogLevel = LogLevel.TodoItem;
                        break;
                    case PluginDebugLevel.Severe:
                        info.LogLevel = LogLevel.ErrorSevere;
                        break;
                    case PluginDebugLevel.Critical:
                        info.LogLevel = LogLevel.WarnSevere;
                        break;
                    case PluginDebugLevel.Verbose:
                        info.LogLevel = LogLevel.WarnNormal;
                        break;
                    case PluginDebugLevel.Normal:
                        info.LogLevel = LogLevel.InfoNormal;
                        break;
                    case PluginDebugLevel.Detail:
                        info.LogLevel = LogLevel.InfoDetail;
                        break;
                }

                Console.WriteLine(log_message);
                _messages.Add(info);
            }

            public void LogUserErrorMessage(string error_message)
            {
                // User errors are queued as Severe, which becomes ErrorSevere.
                LogPluginMessage(error_message, PluginDebugLevel.Severe);
            }

            public MessageInfo[] GetAndClearMessages()
            {
                // ToArray copies the entries before Clear, so the returned array keeps them.
                var msg = _messages.ToArray();
                _messages.Clear();
                return msg;
            }

            /// <summary>
            /// The initial capacity is 1000, and the list grows beyond that as needed.
            /// </summary>
            public readonly List<MessageInfo> _messages = new List<MessageInfo>(1000);
        }

        #endregion
    }
}
