/*
 * Sends plugin log text to an ILogging sink, or writes it to the console in colour when no sink
 * was supplied. The extension method writes an exception to a sink as two Critical entries. Each
 * public PluginLogger method picks a PluginDebugLevel and passes the text to LogMessage, which
 * formats it and then chooses between the sink and the console. User-facing errors go through
 * LogUserMessage instead and reach the sink's separate user-error call.
 */
using System;
using PriraTor.Interfaces;

namespace PriraTor.PluginUtils.Common
{
    public static class LoggerExtensions
    {
        /// <summary>
        /// Writes the source, target site and message as one Critical entry, then the stack trace
        /// as a second; inner exceptions are not logged.
        /// </summary>
        public static void LogException(this ILogging logger, Exception ex)
        {
            logger.LogPluginMessage(string.Format("{0}.{1} Ex: {2}", ex.Source, ex.TargetSite, ex.Message), PluginDebugLevel.Critical);
            logger.LogPluginMessage(string.Format("StackTrace = {0}", ex.StackTrace), PluginDebugLevel.Critical);
        }
    }

    public class PluginLogger
    {
        /// <summary>
        /// May be null, in which case every entry is written to the console instead.
        /// </summary>
        readonly ILogging _debugLog;

        public PluginLogger(ILogging debug_log)
        {
            _debugLog = debug_log;
        }

        #region logging methods

        public void LogTodoItem(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.Debug, text, args);
        }

        public void LogInfoDetail(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.Detail, text, args);
        }

        public void LogInfoNormal(string text, params object[] args)
		{
            LogMessage(PluginDebugLevel.Normal, text, args);
		}

		/// <summary>
		/// Uses Verbose, which the console path shows in red on black.
		/// </summary>
		public void LogWarnNormal(string text, params object[] args)
		{
            LogMessage(PluginDebugLevel.Verbose, text, args);
		}

        /// <summary>
        /// Uses Critical (white on dark red on the console), while LogErrorSevere below uses
        /// Severe.
        /// </summary>
        public void LogWarnSevere(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.Critical, text, args);
        }

        public void LogErrorSevere(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.Severe, text, args);
        }

        /// <summary>
        /// Writes target site and message, then the stack trace, both at Critical, and then walks
        /// the inner exceptions at Verbose.
        /// </summary>
        public void LogException(Exception ex)
        {
            LogMessage(PluginDebugLevel.Critical, "{0} Exception: {1}", ex.TargetSite, ex.Message);
            LogMessage(PluginDebugLevel.Critical, "Stacktrace: {0}", ex.StackTrace);
            LogInnerException(ex);
        }

        public void LogQuietError(Exception ex)
        {
            // The text is formatted here and passed with no args, so braces inside the exception
            // text are not parsed a second time by LogMessage.
            LogMessage(PluginDebugLevel.Detail, string.Format("(suppressed error) {0}: {1}: {2}", ex.TargetSite, ex.Message, ex.StackTrace));
        }

        /// <summary>
        /// Recurses until InnerException is null. Each level logs only its message, not its stack
        /// trace.
        /// </summary>
        private void LogInnerException(Exception ex)
        {
            if (ex.InnerException != null)
            {
                LogMessage(PluginDebugLevel.Verbose, "Inner Exception: {0}", ex.InnerException.Message);
                LogInnerException(ex.InnerException);
            }
        }

        /// <summary>
        /// Goes to the sink's user-error channel rather than to a PluginDebugLevel entry.
        /// </summary>
        public void LogUserErrorMessage(string text, params object[] args)
        {
            LogUserMessage(text, args);
        }
        #endregion

        #region private helper methods

        void LogMessage(PluginDebugLevel level, string text, params object[] args)
        {
            string text_to_log = text;
            // Formats only when args are given. For example, LogInfoNormal("a {x}") logs "a {x}"
            // unchanged, but the same text with any argument would make string.Format throw
            // FormatException.
            if (args != null && args.Length > 0)
            {
                text_to_log = string.Format(text, args); ;
            }

            if (_debugLog != null)
            {
                _debugLog.LogPluginMessage(text_to_log, level);
            }
            else
            {
                // The colours are not reset after the write, so they stay in effect for later
                // console output.
                switch (level)
                {
                    case PluginDebugLevel.Debug:
                        Console.BackgroundColor = ConsoleColor.Black;
                        Console.ForegroundColor = ConsoleColor.Yellow;
                        break;
                    case PluginDebugLevel.Verbose:
                        Console.BackgroundColor = ConsoleColor.Black;
                        Console.ForegroundColor = ConsoleColor.Red;
                        break;
                    case PluginDebugLevel.Detail:
                        Console.BackgroundColor = ConsoleColor.Black;
                        Console.ForegroundColor = ConsoleColor.Blue;
                        break;
                    case PluginDebugLevel.Normal:
                        Console.BackgroundColor = ConsoleColor.Black;
                        Console.ForegroundColor = ConsoleColor.White;
                        break;
                    case PluginDebugLevel.Critical:
                        Console.BackgroundColor = ConsoleColor.DarkRed;
                        Console.ForegroundColor = ConsoleColor.White;
                        break;
                    case PluginDebugLevel.Severe:
                        Console.BackgroundColor = ConsoleColor.Red;
                        Console.ForegroundColor = ConsoleColor.White;
                        break;
                }

                // The extra NewLine leaves a blank line after every entry.
                Console.WriteLine(text_to_log + Environment.NewLine);
            }
        }

        void LogUserMessage(string text, params object[] args)
        {
            string text_to_log = text;
            // Follows the same rule as LogMessage: text is formatted only when args are non-empty.
            if (args != null && args.Length > 0)
            {
                text_to_log = string.Format(text, args); ;
            }

            if (_debugLog != null)
            {
                _debugLog.LogUserErrorMessage(text_to_log);
            }
            else
            {
                // The console fallback shows user messages in green on black.
                Console.BackgroundColor = ConsoleColor.Black;
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine(text_to_log + Environment.NewLine);
            }
        }	
        #endregion
    }
}
