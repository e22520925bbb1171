/*
 * Routes plugin log messages either to an ILogging sink or, when none is given, to the console. An
 * extension method on ILogging writes an exception as two Severe messages. PluginLogger gives one
 * method per debug level, formats text with optional arguments and falls back to colored console
 * lines. Exceptions logged through PluginLogger also list every nested inner exception.
 */
using System;
using PriraTor.Interfaces;

namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// This is a .NET extension class.
    /// </summary>
    public static class LoggerExtensions
    {
        /// <summary>
        /// Writes the exception source and throwing method with the message, then the stack trace,
        /// both at Severe.
        /// </summary>
        public static void LogException(this ILogging logger, Exception ex)
        {
            logger.LogPluginMessage($"{ex.Source}.{ex.TargetSite} Ex: {ex.Message}", PluginDebugLevel.Severe);
            logger.LogPluginMessage($"StackTrace = {ex.StackTrace}", PluginDebugLevel.Severe);
        }
    }

    /// <summary>
    /// We wish to keep a degree of independence between Plugins and PriraTor implementation, so we sometimes implement small wrappers
    /// around logging methods and provide our own methods, that way we can execute with or without a connection to a log.
    /// i.e. we can run as a command line test harness or as an PriraTor Plugin
    /// </summary>
    public class PluginLogger
    {
        private readonly ILogging _debugLog;

        /// <summary>
        /// A null log is accepted and selects console output for every later message.
        /// </summary>
        public PluginLogger(ILogging debug_log)
        {
            _debugLog = debug_log;
        }

        public void LogTodoItem(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.Todo, text, args);
        }

        public void LogInfoDetail(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.InformationDetail, text, args);
        }

        public void LogInfoNormal(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.InformationNormal, text, args);
        }

        public void LogWarnNormal(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.WarningNormal, text, args);
        }

        /// <summary>
        /// LogWarnSevere logs at Severe, while LogErrorSevere below uses Fatal.
        /// </summary>
        public void LogWarnSevere(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.Severe, text, args);
        }

        public void LogErrorSevere(string text, params object[] args)
        {
            LogMessage(PluginDebugLevel.Fatal, text, args);
        }

        /// <summary>
        /// Logs the throwing method and message, then the stack trace, both at Severe, then each
        /// inner exception at WarningNormal. An exception whose inner exception has its own inner
        /// exception yields four messages.
        /// </summary>
        public void LogException(Exception ex)
        {
            LogMessage(PluginDebugLevel.Severe, "{0} Exception: {1}", ex.TargetSite, ex.Message);
            LogMessage(PluginDebugLevel.Severe, "Stacktrace: {0}", ex.StackTrace);
            LogInnerException(ex);
        }

        /// <summary>
        /// Builds the text by concatenation and passes no arguments, so braces in the exception
        /// text are never read as format items.
        /// </summary>
        public void LogQuietError(Exception ex)
        {
            LogMessage(PluginDebugLevel.InformationDetail, "(suppressed error) " + ex.TargetSite + ": " + ex.Message + ": " + ex.StackTrace);
        }

        /// <summary>
        /// Recurses down the InnerException chain, one message per level, and stops at the first
        /// null.
        /// </summary>
        private void LogInnerException(Exception ex)
        {
            if (ex.InnerException != null)
            {
                LogMessage(PluginDebugLevel.WarningNormal, "Inner Exception: {0}", ex.InnerException.Message);
                LogInnerException(ex.InnerException);
            }
        }

        public void LogUserErrorMessage(string text, params object[] args)
        {
            LogUserMessage(text, args);
        }

        private void LogMessage(PluginDebugLevel level, string text, params object[] args)
        {
            var message = text;

            // string.Format runs only when arguments are given, so text without arguments may hold
            // literal braces. With arguments, any unescaped brace outside a format item throws
            // FormatException.
            if ((args != null) && (args.Length > 0))
            {
                message = string.Format(text, args);
            }

            if (_debugLog != null)
            {
                _debugLog.LogPluginMessage(message, level);
            }
            else
            {
                // Colors are set per level and not reset afterwards, so they carry over to later
                // console writes; a level not listed here reuses whatever colors were last set.
                switch (level)
                {
                    case PluginDebugLevel.Todo:
                        Console.BackgroundColor = ConsoleColor.Black;
                        Console.ForegroundColor = ConsoleColor.Yellow;
                        break;
                    case PluginDebugLevel.Fatal:
                        Console.BackgroundColor = ConsoleColor.Red;
                        Console.ForegroundColor = ConsoleColor.White;
                        break;
                    case PluginDebugLevel.Severe:
                        Console.BackgroundColor = ConsoleColor.DarkRed;
                        Console.ForegroundColor = ConsoleColor.White;
                        break;
                    case PluginDebugLevel.WarningNormal:
                        Console.BackgroundColor = ConsoleColor.Black;
                        Console.ForegroundColor = ConsoleColor.Red;
                        break;
                    case PluginDebugLevel.InformationNormal:
                        Console.BackgroundColor = ConsoleColor.Black;
                        Console.ForegroundColor = ConsoleColor.White;
                        break;
                    case PluginDebugLevel.InformationDetail:
                        Console.BackgroundColor = ConsoleColor.Black;
                        Console.ForegroundColor = ConsoleColor.Blue;
                        break;
                }

                // The appended NewLine plus WriteLine's own line end leaves a blank line after
                // each message.
                Console.WriteLine(message + Environment.NewLine);
            }
        }

        private void LogUserMessage(string text, params object[] args)
        {
            var message = text;

            if ((args != null) && (args.Length > 0))
            {
                message = string.Format(text, args);
            }

            // User-facing messages go to the sink's own user error method, not LogPluginMessage,
            // and carry no level; without a sink they print in green.
            if (_debugLog != null)
            {
                _debugLog.LogUserErrorMessage(message);
            }
            else
            {
                Console.BackgroundColor = ConsoleColor.Black;
                Console.ForegroundColor = ConsoleColor.Green;

                Console.WriteLine(message + Environment.NewLine);
            }
        }
    }
}
