/*
 * Records exceptions in a session log and the Windows event log, and keeps the last error number.
 * processError picks one of three paths by exception type. For XFSystemException and XFException,
 * a detail string is built from the exception's fields, written to the log when the ERROR level is
 * on, and then passed to the event log. Any other exception has its message, location and trace
 * logged, and supplies a socket error code when its innermost cause is a SocketException.
 * writeToEventLog is static and folds the exception, its inner exception, socket codes and, for
 * non-XF exceptions, a shortened trace into one entry. clearErrNo and getLastErrNo let a caller
 * reset and read the number around a call.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;

namespace Bribevik.xfnlnet
{
    /// <summary>
    /// Sends exceptions to the session log and the event log, and remembers the last error number
    /// for getLastErrNo.
    /// </summary>
    class XFError
    {
        private bool m_pooling;
        /// <summary>
        /// Holds either an XF errNo or a SocketException.ErrorCode, so the two kinds of number
        /// share one field.
        /// </summary>
        private int m_lastErrNo;

        public XFError()
        {
        }

        public void processError(Exception e, string where, XFLog log)
        {
            // XFSystemException is tested before XFException so the more detailed logging path is
            // chosen for it.
            if (e is XFSystemException)
            {
                XFSystemException se = (XFSystemException)e;
                m_lastErrNo = se.errNo;

                logSystemError(log, se, where);
            }
            else
            {
                if (e is XFException)
                {
                    XFException xe = (XFException)e;
                    m_lastErrNo = xe.errNo;

                    logXFError(log, xe, where);
                }
                else
                {
                    // GetBaseException follows the InnerException chain to the innermost
                    // exception, so a socket failure wrapped several times still yields its code.
                    // Without a socket cause, m_lastErrNo keeps its previous value.
                    if (e.GetBaseException() is SocketException)
                    {
                        SocketException se = (SocketException)e.GetBaseException();
                        m_lastErrNo = se.ErrorCode;
                    }
                    if (null != log)
                    {
                        if (log.isLevel(XFLog.LogLevel.ERROR))
                        {
                            log.writeln(e.Message);
                            log.writeln(" location=" + where);
                            // StackTrace is null for an exception that was never thrown, and then
                            // .Length throws.
                            if (e.StackTrace.Length > 0)
                            {
                                log.writeln(e.StackTrace);
                            }
                        }
                    }
                    // writeToEventLog reads det.Length, so a null location is replaced with an
                    // empty string here.
                    XFError.writeToEventLog(e, where ?? "");
                }
            }
        }

        private void logSystemError(XFLog log, XFSystemException se, string where)
        {
            // Each non-empty field is appended as a key=value pair. For example, where "send",
            // method "callX" and errNo 5 give "send method=callX errNo=5".
            string detail = where ?? "";
            if (se.method.Length > 0)
            {
                detail = detail + " method=" + se.method;
            }
            if (se.Source.Length > 0)
            {
                detail = detail + " location=" + se.Source;
            }
            if (se.reason.Length > 0)
            {
                detail = detail + " reason=" + se.reason;
            }
            if (se.detail.Length > 0)
            {
                detail = detail + " detail=" + se.detail;
            }
            if (se.errNo != 0)
            {
                detail = detail + " errNo=" + se.errNo;
            }

            if (null != log)
            {
                if (log.isLevel(XFLog.LogLevel.ERROR))
                {
                    log.writeln(se.Message);

                    if (detail.Length > 0)
                    {
                        log.writeln(detail);
                    }
                    if (se.StackTrace.Length > 0)
                    {
                        log.writeln(se.StackTrace);
                    }
                }
            }

            // The same detail string goes to the event log, where it follows the message after one
            // space.
            XFError.writeToEventLog(se, detail);
        }

        /// <summary>
        /// Builds the same kind of detail string as logSystemError, but without a reason field.
        /// </summary>
        private void logXFError(XFLog log, XFException xe, string where)
        {
            string detail = where ?? "";
            if (xe.method.Length > 0)
            {
                detail = detail + " method=" + xe.method;
            }
            if (xe.Source.Length > 0)
            {
                detail = detail + " location=" + xe.Source;
            }
            if (xe.detail.Length > 0)
            {
                detail = detail + " detail=" + xe.detail;
            }
            if (xe.errNo != 0)
            {
                detail = detail + " errNo=" + xe.errNo;
            }
            
            if (null != log)
            {
                if (log.isLevel(XFLog.LogLevel.ERROR))
                {
                    log.writeln(xe.Message);
                    if (detail.Length > 0)
                    {
                        log.writeln(detail);
                    }
                    if (xe.StackTrace.Length > 0)
                    {
                        log.writeln(xe.StackTrace);
                    }
                }
            }

            XFError.writeToEventLog(xe, detail);
        }

        public void setPooling(bool isPooling)
        {
            m_pooling = isPooling;
        }

        /// <summary>
        /// Shortens the trace to the frame just before the first frame containing "at Bribevik",
        /// followed by that frame.
        /// </summary>
        private static String stackTrace(Exception xe)
        {
            string trace = "";

            if (null != xe.InnerException)
            {
                trace += xe.InnerException.StackTrace;
            }
            trace += xe.StackTrace;

            // The inner exception's trace comes first, so the search finds its earliest "at
            // Bribevik" frame before any frame of the outer exception.
            int loc = trace.IndexOf("at Bribevik");
            if (loc != -1)
            {
                string firstline = "";
                string stackline = "";

                // The search starts one character past the match, so the frame's own "at " is
                // skipped and the slice ends at the start of the next frame. With no later frame,
                // it runs to the end of the trace.
                int newloc = trace.IndexOf("at ", loc + 1);
                if ( (-1 != loc) && ( newloc > loc) )
                {
                    stackline = trace.Substring(loc, newloc - loc);
                }
                else
                {
                    stackline = trace.Substring(loc);
                }

                string temp = trace.Substring(0, loc);
                // For the trace "at A.Foo() at Bribevik.X.Bar() at C.Baz()", the frame found here
                // is "at A.Foo() ", and the result is "at A.Foo() at Bribevik.X.Bar() ".
                newloc = temp.LastIndexOf("at ");
                if (-1 != newloc)
                {
                    firstline = temp.Substring(newloc);
                }
                trace = firstline + stackline;
            }
            return trace;
        }

        /// <summary>
        /// Static so it can be used before any instance or log exists, for example from
        /// SynMessage's static constructor. det must not be null.
        /// </summary>
        static public void writeToEventLog(Exception xe, string det)
        {
            string msg = xe.Message;
            // For example, message "boom", detail "x" and an inner exception "lost" give "boom x;
            // lost", followed by a socket code whenever either exception is a SocketException.
            if (det.Length > 0)
            {
                msg = msg + " " + det;
            }
            if (xe is System.Net.Sockets.SocketException)
            {
                SocketException se = (SocketException)xe;
                msg = msg + "; " + se.ErrorCode;
            }
            if (null != xe.InnerException)
            {
                msg = msg + "; " + xe.InnerException.Message;

                if (xe.InnerException is System.Net.Sockets.SocketException)
                {
                    SocketException se2 = (SocketException)xe.InnerException;
                    msg = msg + "; " + se2.ErrorCode;
                }
            }
            // XF exceptions get no trace here. Their trace goes only to the session log, through
            // logSystemError or logXFError.
            if (!((xe is XFException) || (xe is XFSystemException)))
            {
                msg = msg + "; " + stackTrace(xe);
            }

            // Writing to the event log fails if the "xfnlnet" source cannot be found or created.
            // Any such failure is swallowed so that logging never throws.
            try
            {
                EventLog log = new EventLog();
                log.Source = "xfnlnet";
                log.WriteEntry(msg, EventLogEntryType.Error);
            }
            catch (Exception) 
            {
                // There are limited places we can report logging errors
            }
        }

        public void clearErrNo()
        {
            // processError does not set the number for every exception, so resetting it here keeps
            // an earlier error's number from being read as the result of a later call.
            m_lastErrNo = 0;
        }

        public int getLastErrNo()
        {
            return m_lastErrNo;
        }
    }
}
