/*
 * Routes messages to the attached loggers. Until AttachLoggers runs, messages are buffered in
 * memory; it then replays the buffer through each logger in order.
 */
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.IxlevanAuthority.ClientHost
{
	internal static class Log
	{
		private class MessageInfo
		{
			public MessageInfo(string message, LogLevel severity)
			{
				Date = DateTime.Now;
				Message = message;
				Severity = severity;
			}

			public DateTime Date { get; }
			public string Message { get; }
			public LogLevel Severity { get; }
		}

		private static readonly List<MessageInfo> _cache = new List<MessageInfo>(1000);
		private static readonly List<ILogger> _loggers = new List<ILogger>();
		private static bool _writeToCache = true;

		public static void AttachLoggers(IEnumerable<ILogger> loggers)
		{
			if (loggers != null)
			{
				foreach (ILogger logger in loggers)
				{
					_loggers.Add(logger);
				}
			}
			// The flag must be cleared before the replay, or LogMessage would add the replayed
			// messages back into the list being iterated.
			_writeToCache = false;
			foreach (var message in _cache)
			{
				LogMessage(message.Severity, message.Message);
			}
		}

		public static void LogMessage(LogLevel severity, string message, params object[] args)
		{
			if (_writeToCache)
			{
				// Only the level and the unformatted text are cached; args are not kept.
				_cache.Add(new MessageInfo(message, severity));
				return;
			}
			foreach (var log in _loggers)
			{
				log.LogDebugMessage(severity, message, args);
			}
		}
	}
}
