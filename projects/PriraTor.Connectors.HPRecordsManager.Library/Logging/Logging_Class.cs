/*
 * Keeps log messages in memory. Each Log method adds a MessageInfo under a lock on the list,
 * GetLogMessages copies them out, and ClearLogMessages empties the list; reading leaves the
 * messages in place.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.HPRecordsManager.Library;

namespace Logging
{
    /// <summary>Queues the client's log messages until the connector collects them.</summary>
    public class Logging_Class
    {
        /// <summary>
        /// The list is also the lock object, and every access to it is made inside that lock.
        /// </summary>
        private readonly List<MessageInfo> _messages = new List<MessageInfo>();

        public void LogTodoItemMessage(string message) => Log(LogLevel.TodoItem, message);

        public void LogErrorSevereMessage(string message) => Log(LogLevel.ErrorSevere, message);

        public void LogWarnSevereMessage(string message) => Log(LogLevel.WarnSevere, message);

        public void LogWarnNormalMessage(string message) => Log(LogLevel.WarnNormal, message);

        public void LogInfoNormalMessage(string message) => Log(LogLevel.InfoNormal, message);

        public void LogInfoDetailMessage(string message) => Log(LogLevel.InfoDetail, message);

        /// <summary>
        /// Records the exception's full ToString text, stack trace included, at ErrorSevere.
        /// </summary>
        public void LogException(Exception ex) => Log(LogLevel.ErrorSevere, ex.ToString());

        public MessageInfo[] GetLogMessages()
        {
            lock (_messages)
            {
                // Returns a copy, so the caller can iterate over it outside the lock while new
                // messages are being added.
                return _messages.ToArray();
            }
        }

        public void ClearLogMessages()
        {
            lock (_messages)
            {
                _messages.Clear();
            }
        }

        private void Log(LogLevel level, string message)
        {
            lock (_messages)
            {
                _messages.Add(new MessageInfo { LogLevel = level, LogMessage = message });
            }
        }
    }
}
