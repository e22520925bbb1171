/*
 * Appends each log entry to one file as a single quoted, comma-separated line holding the process
 * id, local timestamp, severity label and text. An exception is written as several such lines.
 */
using PriraTor.Connectors.Sdk.Core;
using System;
using System.IO;
using System.Text;

namespace PriraTor.Connectors.IxlevanAuthority.ClientHost
{
	internal class FileLogger : ILogger
	{
		private readonly string _logFilePath;

		public FileLogger(string log_file_path)
		{
			_logFilePath = log_file_path;
		}

		public void LogDebugMessage(LogLevel log_level, string log_message, params object[] args)
		{
			// Any failure, such as a bad format string or an unwritable file, is caught here, so
			// logging never throws to the caller.
			try
			{
				var severity = "UNKNOWN";
				// Levels collapse to fewer labels: Fatal becomes ERROR, Error and Warning become
				// WARN, and Trace and Debug become INFO. Any other value stays UNKNOWN.
				switch (log_level)
				{
					case LogLevel.TODO:
						severity = "TODO";
						break;
					case LogLevel.Fatal:
						severity = "ERROR";
						break;
					case LogLevel.Error:
					case LogLevel.Warning:
						severity = "WARN";
						break;
					case LogLevel.Trace:
					case LogLevel.Debug:
						severity = "INFO";
						break;
				}
				// Formatting runs only when arguments are given, so braces in a plain message are
				// written as they stand.
				if (args != null && args.Length > 0)
				{
					log_message = string.Format(log_message, args);
				}
				var s = new StringBuilder();
				s.Append(string.Format("\"PID:{0}\",", System.Diagnostics.Process.GetCurrentProcess().Id));
				s.Append("\"" + DateTime.Now.ToString("yyyy-MM-dd' 'HH:mm:ss") + "\",");
				s.Append("\"" + severity + "\",");
				// Doubling quotes keeps the field valid CSV, e.g. say "hi" becomes "say ""hi""". A
				// null message gives an empty field.
				s.Append("\"" + log_message?.Replace("\"", "\"\"") + "\"");
				s.Append("\r\n");
				File.AppendAllText(_logFilePath, s.ToString());
			}
			catch { }
		}

		public void LogException(LogLevel log_level, Exception exception, bool log_inner_exceptions = false)
		{
			LogDebugMessage(log_level, string.Format("{0} Exception: {1}", exception.TargetSite, exception.Message));
			LogDebugMessage(log_level, "StackTrace: " + exception.StackTrace);
			var i = 1;
			while (log_inner_exceptions && exception.InnerException != null)
			{
				// Each deeper inner exception gets a longer arrow: ->, -->, --->.
				LogDebugMessage(log_level, new String('-', i) + "> InnerException: " + exception.InnerException.Message);
				exception = exception.InnerException;
				i++;
			}
		}
	}
}
