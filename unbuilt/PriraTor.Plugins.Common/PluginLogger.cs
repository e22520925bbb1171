/*
 * Routes plugin log calls through one static instance: each public static method picks a
 * PluginDebugLevel and hands the text to LogMessage, or to LogUserMessage for user-facing
 * messages. When DebugLog has been assigned an ILogging, messages go to it; otherwise they are
 * written to the console with colors chosen by level. The sink is shared process-wide, so
 * assigning DebugLog redirects every later call from any caller.
 */
using PriraTor.Interfaces;
using System;

namespace PriraTor.Plugins.Common
{
	public class PluginLogger
	{
		/// <summary>
		/// Created eagerly at type initialization, so Instance and the static methods never see
		/// null.
		/// </summary>
		private static readonly PluginLogger _instance = new PluginLogger();
		/// <summary>
		/// Null until DebugLog is set; null selects console output in both logging paths.
		/// </summary>
		private ILogging _debugLog = null;

		/// <summary>
		/// Allows the setting of a different logging instance.  By default this class just prints to the console.
		/// </summary>
		public static ILogging DebugLog { get { return _instance._debugLog; } set { _instance._debugLog = value; } }
		public static PluginLogger Instance { get { return _instance; } }

        public static void LogTodoItem(string text, params object[] args)
		{
			_instance.LogMessage(PluginDebugLevel.Todo, text, args);
		}

        public static void LogInfoDetail(string text, params object[] args)
		{
			_instance.LogMessage(PluginDebugLevel.Detail, text, args);
		}

        public static void LogInfoNormal(string text, params object[] args)
		{
			_instance.LogMessage(PluginDebugLevel.Normal, text, args);
		}

        public static void LogWarnNormal(string text, params object[] args)
		{
			_instance.LogMessage(PluginDebugLevel.Warning, text, args);
		}

        /// <summary>
        /// Maps to Error, the same level LogException uses, not to Warning.
        /// </summary>
        public static void LogWarnSevere(string text, params object[] args)
		{
			_instance.LogMessage(PluginDebugLevel.Error, text, args);
		}

        public static void LogErrorSevere(string text, params object[] args)
		{
			_instance.LogMessage(PluginDebugLevel.Severe, text, args);
		}

        public static void LogException(Exception ex)
        {
            // Writes two Error lines, first the failing method and message, then the stack trace,
            // before walking the inner chain.
            _instance.LogMessage(PluginDebugLevel.Error, "{0} Exception: {1}", ex.TargetSite, ex.Message);
            _instance.LogMessage(PluginDebugLevel.Error, "Stacktrace: {0}", ex.StackTrace);
            LogInnerException(ex);            
        }

        /// <summary>
        /// Recurses down InnerException, writing one Warning line per nested exception; for
        /// example, an exception wrapping two others yields two Warning lines, and the recursion
        /// stops at the first null.
        /// </summary>
        private static void LogInnerException(Exception ex)
        {
            if (ex.InnerException != null)
            {
                _instance.LogMessage(PluginDebugLevel.Warning, "Inner Exception: {0}", ex.InnerException.Message);
                LogInnerException(ex.InnerException);
            }
        }

        #region Other

        public static void LogUserErrorMessage(string text, params object[] args)
        {
            _instance.LogUserMessage(text, args);
        }

        #endregion  Other

        #region Logging Framework

        private void LogMessage(PluginDebugLevel level, string text, params object[] args)
		{
			// Formats even when args is empty, so literal braces in text must be doubled as {{ }}.
			var msg = string.Format(text, args);

			if (_debugLog != null)
			{
				_debugLog.LogPluginMessage(msg, level);
			}
			else
			{

				// Only the console colors depend on level; a level not listed here keeps whatever
				// colors were last set.
				switch (level)
				{
					case PluginDebugLevel.Todo:
						Console.BackgroundColor = ConsoleColor.Black;
						Console.ForegroundColor = ConsoleColor.Yellow;
						break;

        			case PluginDebugLevel.Detail:
						Console.BackgroundColor = ConsoleColor.Black;
						Console.ForegroundColor = ConsoleColor.Blue;
						break;

					case PluginDebugLevel.Normal:
						Console.BackgroundColor = ConsoleColor.Black;
						Console.ForegroundColor = ConsoleColor.White;
						break;

        			case PluginDebugLevel.Warning:
						Console.BackgroundColor = ConsoleColor.Black;
						Console.ForegroundColor = ConsoleColor.Red;
						break;

					case PluginDebugLevel.Error:
						Console.BackgroundColor = ConsoleColor.DarkRed;
						Console.ForegroundColor = ConsoleColor.White;
						break;

					case PluginDebugLevel.Severe:
						Console.BackgroundColor = ConsoleColor.Red;
						Console.ForegroundColor = ConsoleColor.White;
						break;
				}

				// Appending NewLine before WriteLine adds its own line break, leaving a blank line
				// between messages.
				Console.WriteLine(msg + Environment.NewLine);
			}

		}

        /// <summary>
        /// The message that is sent back to the user
        /// </summary>
        /// <param name="text"></param>
        /// <param name="args"></param>
        private void LogUserMessage(string text, params object[] args)
        {
            var msg = text;
            // Unlike LogMessage, text is formatted only when arguments are given, so unescaped
            // braces pass through unchanged when there are none.
            if (args != null && args.Length > 0)
            {
                msg = string.Format(text, args);
            }
           
            if (_debugLog != null)
            {
                _debugLog.LogUserErrorMessage(msg);
            }
            else
            {
                // User messages are always green on black, since no level is involved here.
                Console.BackgroundColor = ConsoleColor.Black;
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine(msg + Environment.NewLine);
            }
        }

		#endregion
	}

}
