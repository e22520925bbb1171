/*
 * Routes diagnostic messages, exception details and user warnings from any thread to one shared
 * event logger and to message boxes. One lazily created instance owns a hidden Control, and each
 * public entry point checks that control's InvokeRequired; when called from another thread, the
 * method re-invokes itself through Control.Invoke so the actual work happens on the control's
 * thread. Logging needs a logger assigned to Log first, and memory or GDI reporting needs its flag
 * switched on.
 */
using System;
using System.Windows.Forms;
namespace PriraTor.Archiver {
    public sealed class OILog {
        /// <summary>
        /// Volatile, so a thread reading this outside the lock in Instance sees either null or a
        /// fully constructed object, which the double-checked lock relies on.
        /// </summary>
        private static volatile OILog _singleInstance;
        private static object _syncRoot = new Object();
        private volatile IEventLogger _debugLog;
        private Control _uiThreadControl; // Control for synchronising calling thread with UI thread
        private bool _debuggingMemoryUsage;
        private bool _debuggingGDIObjectUsage;

        /// <summary>
        /// CreateControl forces the handle to exist now, so InvokeRequired can compare the calling
        /// thread against the thread that first read Instance.
        /// </summary>
        private OILog() {
            this._uiThreadControl = new System.Windows.Forms.Control();
            this._uiThreadControl.CreateControl();
        }

        /// <summary>
        /// The first read creates the object and its control on the calling thread, so every later
        /// call is marshalled to that thread.
        /// </summary>
        public static OILog Instance {
            get {
                if (_singleInstance == null) {
                    lock(_syncRoot) {
                        if (_singleInstance == null) {
                            _singleInstance = new OILog();
                        }
                    }
                }
                return _singleInstance;
            }
        }

        /// <summary>
        /// While this is null, every Debug method returns without doing anything;
        /// LogWarningAndShowUser still shows its message box.
        /// </summary>
        public IEventLogger Log {
            get {
                return this._debugLog;
            }
            set {
                this._debugLog = value;
            }
        }

        /// <summary>
        /// Read only by DebugMemoryUsage; when false, no working-set line is logged.
        /// </summary>
        public bool DebuggingMemoryUsage {
            get {
                return this._debuggingMemoryUsage;
            }
            set {
                this._debuggingMemoryUsage = value;
            }
        }

        public bool DebuggingGDIObjectUsage {
            get {
                return this._debuggingGDIObjectUsage;
            }
            set {
                this._debuggingGDIObjectUsage = value;
            }
        }

        private bool InvokeRequired {
            get {
                // Ref: http://msdn.microsoft.com/en-GB/library/0b1bf3y3.aspx
                return this._uiThreadControl.InvokeRequired;
            }
        }

        private object Invoke(Delegate method, params object[] args) {
            // Ref: http://msdn.microsoft.com/en-GB/library/0b1bf3y3.aspx
            return this._uiThreadControl.Invoke(method, args);
        }

        /// <summary>
        /// Writes one event with the given text and severity, or does nothing if no logger is set.
        /// </summary>
        internal static void DebugMessage(string log_message, MessageSeverity message_severity) {
            if (Instance.Log != null) {
                if (Instance.InvokeRequired) {
                    Action<string, MessageSeverity> my_action = DebugMessage; // set up an anonymous function to perform the same function as this, but in the UI thread
                    // Control.Invoke blocks the caller until the delegate has run, and on the
                    // owning thread InvokeRequired is false, so the re-entered call takes the else
                    // branch instead of recursing again.
                    Instance.Invoke(my_action, new object[] { log_message, message_severity });
                } else {
                    LogEventDetails event_details = new LogEventDetails();
                    event_details.Text = log_message;
                    event_details.SeverityLevel = message_severity;
                    Instance.Log.LogEvent(event_details);
                }
            }
        }

        internal static void DebugError(Exception ex) {
            if (Instance.Log != null && ex != null) {
                if (Instance.InvokeRequired) {
                    Action<Exception> my_action = DebugError; // set up an anonymous function to perform the same function as this, but in the UI thread
                    Instance.Invoke(my_action, new object[] { ex });
                } else {
                    LogEventDetails event_details = new LogEventDetails();
                    // An exception with message "Bad path" is logged as "Bad path: " followed by
                    // its failing method and stack trace, joined by colons.
                    event_details.Text = string.Format("{0}: {1}: {2}", ex.Message, ex.TargetSite, ex.StackTrace);
                    event_details.SeverityLevel = MessageSeverity.ErrorSevere;
                    Instance.Log.LogEvent(event_details);
                }
            }
        }

        /// <summary>
        /// Builds the same text as DebugError(Exception) but logs it at InfoDetail rather than
        /// ErrorSevere.
        /// </summary>
        internal static void DebugQuietError(Exception ex) {
            if (Instance.Log != null && ex != null) {
                if (Instance.InvokeRequired) {
                    Action<Exception> my_action = DebugQuietError; // set up an anonymous function to perform the same function as this, but in the UI thread
                    Instance.Invoke(my_action, new object[] { ex });
                } else {
                    LogEventDetails event_details = new LogEventDetails();
                    event_details.Text = string.Format("{0}: {1}: {2}", ex.Message, ex.TargetSite, ex.StackTrace);
                    event_details.SeverityLevel = MessageSeverity.InfoDetail;
                    Instance.Log.LogEvent(event_details);
                }
            }
        }

        /// <summary>
        /// Unlike the exception overload, the message is not checked for null here; it goes through
        /// CommonFunctions.NonNullString before logging.
        /// </summary>
        internal static void DebugError(        string message) {
            if (Instance.Log != null) {
                if (Instance.InvokeRequired) {
                    Action<string> my_action = DebugError; // set up an anonymous function to perform the same function as this, but in the UI thread
                    Instance.Invoke(my_action, new object[] { message });
                } else {
                    LogEventDetails event_details = new LogEventDetails();
                    event_details.Text = CommonFunctions.NonNullString(message);
                    event_details.SeverityLevel = MessageSeverity.ErrorSevere;
                    Instance.Log.LogEvent(event_details);
                }
            }
        }

        /// <summary>
        /// Logs the message and then shows a modal OK box, so the calling thread waits until the
        /// user closes it.
        /// </summary>
        internal static void LogWarningAndShowUser(string error_message, string caption_text, MessageSeverity message_severity) {
            // warns the user that something is wrong, but does not necessarily stop the application
            if (Instance.InvokeRequired) {
                Action<string, string, MessageSeverity> my_action = LogWarningAndShowUser; // set up an anonymous function to perform the same function as this, but in the UI thread
                Instance.Invoke(my_action, new object[] { error_message, caption_text, message_severity });
            } else {
                error_message = CommonFunctions.NonNullString(error_message);
                caption_text = CommonFunctions.NonNullString(caption_text);
                MessageBoxIcon message_box_icon;
                // Severities not listed here fall to the default and get no icon.
                switch (message_severity) {
                case MessageSeverity.TodoItem:
                case MessageSeverity.InfoNormal:
                case MessageSeverity.InfoDetail:
                    message_box_icon = MessageBoxIcon.Asterisk;
                    break;
                case MessageSeverity.WarnSevere:
                case MessageSeverity.WarnNormal:
                    message_box_icon = MessageBoxIcon.Exclamation;
                    break;
                case MessageSeverity.ErrorSevere:
                    message_box_icon = MessageBoxIcon.Error;
                    break;
                default:
                    message_box_icon = MessageBoxIcon.None;
                    break;
                }
                // Only the logged copy is flattened, so "Disk full\nRetry" is logged as "Disk full
                // Retry" while the box keeps the line break.
                DebugMessage(error_message.Replace("\n", " "), message_severity);
                MessageBox.Show(error_message, caption_text, MessageBoxButtons.OK, message_box_icon);
            }
        }


        /// <summary>
        /// Each enabled flag adds one InfoNormal line through DebugMessage, so nothing is recorded
        /// without a logger.
        /// </summary>
        internal static void DebugMemoryUsage() {
            // Check memory and GDI object usage if debugging enabled.
            if (Instance.DebuggingMemoryUsage) {
                string processMemoryUsageIEC = CommonFunctions.FormatByteValue(System.Diagnostics.Process.GetCurrentProcess().WorkingSet64, (PriraTor.Archiver.ByteFormats.FormatKilobytes), "#,##0");
                DebugMessage(string.Format("Memory: Current Working Set = {0}", processMemoryUsageIEC), MessageSeverity.InfoNormal);
            }
            if (Instance.DebuggingGDIObjectUsage) {
                // Flag 0 asks user32 for the count of GDI objects held by this process.
                UInt32 gdiObjectCount = Win32.GetGuiResources(System.Diagnostics.Process.GetCurrentProcess().Handle, 0);
                DebugMessage(string.Format("GDI Objects: Count = {0}", gdiObjectCount), MessageSeverity.InfoNormal);
            }
        }
    }
}
