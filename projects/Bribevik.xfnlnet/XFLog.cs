/*
 * Writes tagged text lines to a log file when a level bitmask selects them. With useOneFile, every
 * write opens the configured file for append, writes, flushes and closes it. Otherwise, open
 * creates a per-instance file whose name carries a timestamp and keeps it open until close.
 * isLevel gates callers and turns false once the file name is empty, after close or a failed open.
 * Parse turns configuration text into the bitmask.
 */
using System;
using System.IO; 
using System.Threading;

namespace Bribevik.xfnlnet
{
	/// <summary>
	/// Coordinates message logging for the xfnLnet.  
	/// </summary>
	/// <remarks>
	/// Valid log levels are:
	/// <list type="table">
	/// <listheader><term>ALL</term><description>All of the below defined log levels combined</description></listheader>
	/// <item><term>NONE</term><description>Nothing will be written to the log file</description></item>
	/// <item><term>ERROR</term><description>Only errors will be written to the log file</description></item>
	/// <item><term>USER</term><description>Logging session and user information as well as errors</description></item>
	/// <item><term>SUPPORT</term><description>Additional support messages including common runtime errors</description></item>
	/// <item><term>MISC</term><description>Detailed miscellaneous log messages</description></item>
	/// <item><term>PROTOCOL</term><description>Lowest level logging of protocol packets and transmission </description></item>
	/// </list>
	/// </remarks>
    class XFLog
    {
        /// <summary>
        /// Flags combine by OR; ALL is -1, so every bit is set.
        /// </summary>
        public enum LogLevel { ALL = -1, NONE = 0, ERROR = 1, USER = 2, SUPPORT = 4, MISC = 8, PROTOCOL = 16 }

        private int m_logLevel;
        private string m_fileName = "";
        private string m_errorTag = "";
        private StreamWriter m_log;
        public bool useOneFile = false;

        /// <summary>
        /// Reads a new XFConfig without calling readConfigFile, so the level, file name and mode
        /// start as that class's field values until setLevel or open change them.
        /// </summary>
        public XFLog()
        {
            XFConfig c = new XFConfig();
            m_logLevel = c.logging;
            m_fileName = c.logfile;
            useOneFile = c.useOneFile;
        }

        public void open(string fileName)
        {
            m_fileName = fileName;
            // Single-file mode only checks that the file can be opened for append. A failure is
            // swallowed and the name is kept, so isLevel can stay true.
            if (useOneFile)
            {
                try
                {
                    StreamWriter test = new StreamWriter(m_fileName, true);
                    test.Close();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                string newLogfileName = "";
                // making this an interative loop, to guard against timing issues with open/close overlaps
                int status = 0;
                int retry_count = 0;
                // Tries up to 21 names with counters 0 to 20, sleeping 15 ms after each failure.
                // After the 21st failure, m_log is null and the name is emptied, which turns
                // logging off.
                do
                {
                    try
                    {
                        newLogfileName = this.buildMultiLogFileName(retry_count);
                        m_log = new StreamWriter(newLogfileName, true);
                        status = 1;
                    }
                    catch (Exception)
                    {
                        status = 0;
                        retry_count++;
                        // sleep 15 ms to let the other thread/process do its close
                        Thread.Sleep(15);
                    
                        // If we fail in this case, just don't open the log at all
                        if (retry_count > 20)
                        {
                            m_log = null;
                            status = 1;
                            newLogfileName = "";
                            break;
                        }
                    }
                } while (status == 0);

                m_fileName = newLogfileName;
            }
        }

        /// <summary>
        /// Inserts a timestamp in yyyyMMddhhmmss form (hh is the 12-hour clock) before the last
        /// '.', plus the counter when it is above 0. "xfnlnet.log" with counter 3 gives "xfnlnet" +
        /// stamp + "3.log". A name without '.' is returned unchanged.
        /// </summary>
        public string buildMultiLogFileName(int counter)
        {
            string sequence = "";
            string LogFileName = m_fileName;
            DateTime now = System.DateTime.Now;
            sequence = now.ToString("yyyyMMddhhmmss");
            int extLoc = LogFileName.LastIndexOf('.');
            int extLen = LogFileName.Length - extLoc;
            
            if (counter > 0)
            {
                sequence += counter;
            }

            if (extLoc >= 0 && extLen > 0)
            {
                if (counter <= 20)
                {
                    LogFileName = LogFileName.Substring(0, extLoc) + sequence + LogFileName.Substring(extLoc, extLen);
                }
                else
                {
                    // Above 20, the clock's tick count replaces the timestamp.
                    string akatime = now.Ticks.ToString();
                    LogFileName = LogFileName.Substring(0, extLoc) + akatime + counter + LogFileName.Substring(extLoc, extLen);
                }
            }

            return LogFileName;
        }

        public void writeln(string s)
        {
            // Every line is prefixed with the error tag and a colon.
            lowrite(m_errorTag + ":" + s);
        }

        /// <summary>
        /// Logs raw bytes as text, taking each byte as the char with the same code. Anything that
        /// is not a letter, digit, white space, punctuation or symbol becomes '*', so {0x41, 0x00}
        /// becomes "A*".
        /// </summary>
        public void writeln(byte[] byteArray)
        {
            string binString = "";
            for (int i = 0; i < byteArray.Length; i++)
            {
                char ch = (char)byteArray[i];
                if ((char.IsLetterOrDigit(ch)) || (char.IsWhiteSpace(ch)) || (char.IsPunctuation(ch)) || (char.IsSymbol(ch)))
                {
                    binString = binString + ch;
                }
                else
                {
                    binString = binString + '*';
                }
            }
            
            writeln(binString);
        }

        /// <summary>
        /// In single-file mode each write has already flushed and closed the file, so this only
        /// opens and closes it.
        /// </summary>
        public void flush()
        {
            try
            {
                if (useOneFile)
                {
                    StreamWriter test = new StreamWriter(m_fileName, true);
                    test.Flush();
                    test.Close();
                }
                else
                {
                    if (null != m_log)
                    {
                        m_log.Flush();
                    }
                }
            }
            catch
            {
            }
        }

        public void close()
        {
            try
            {
                // Emptying the name first makes isLevel return false from now on.
                m_fileName = "";
                if (!useOneFile)
                {
                    if (null != m_log)
                    {
                        m_log.Close();
                    }
                }
            }
            catch
            {
            }
        }

        public void setLevel(int level)
        {
            m_logLevel = level;
        }

        /// <summary>
        /// True when the level's bit is in the configured mask, or the mask is ALL, and the file
        /// name is non-empty. With mask 5 (ERROR and SUPPORT), asking for USER gives 2 &amp; 5 = 0,
        /// so false.
        /// </summary>
        public bool isLevel(LogLevel level)
        {
            int val = (int)level;
            bool yesno = ((0 != (val & m_logLevel)) || (-1 == m_logLevel)) && (m_fileName.Length > 0);
            return yesno;
        }

        public void bannerLine()
        {
            lowrite("*********************************************");
        }

        /// <summary>
        /// Any I/O failure is swallowed, so writing a line never throws to the caller.
        /// </summary>
        private void lowrite(string s)
        {
            try
            {
                if (useOneFile)
                {
                    StreamWriter log = new StreamWriter(m_fileName, true);
                    if (null != log)
                    {
                        log.WriteLine(s);
                        log.Flush();
                        log.Close();
                    }
                }
                else
                {
                    if (null != m_log)
                    {
                        m_log.WriteLine(s);
                        m_log.Flush();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the class attribute's errortag when it is non-empty. Otherwise it uses the object's
        /// hash code with the custom format "00000X", which pads to five decimal digits and appends
        /// a literal X, so 42 becomes "00042X".
        /// </summary>
        public void setErrorTag(object callingClass)
        {
            XFAttr attr = XFAttr.getClassCustom(callingClass.GetType(), false);
            if (null != attr)
            {
                if (attr.errortag.Length > 0)
                {
                    m_errorTag = attr.errortag;
                    return;
                }
            }
            m_errorTag = callingClass.GetHashCode().ToString("00000X");
        }

        /// <summary>
        /// Matches substrings without regard to case. Any text containing "all" gives -1, then
        /// "none" gives 0; otherwise the named levels add up, so "error,protocol" gives 17. Unknown
        /// words add nothing.
        /// </summary>
        public static int Parse(string s)
        {
            int val = 0;
            if (-1 != s.ToLower().IndexOf("all"))
            {
                val = -1;
            }
            else if (-1 != s.ToLower().IndexOf("none"))
            {
                val = 0;
            }
            else
            {
                if (-1 != s.ToLower().IndexOf("error")) { val++; };
                if (-1 != s.ToLower().IndexOf("user")) { val += 2; };
                if (-1 != s.ToLower().IndexOf("support")) { val += 4; };
                if (-1 != s.ToLower().IndexOf("misc")) { val += 8; };
                if (-1 != s.ToLower().IndexOf("protocol")) { val += 16; };
            }
            return val;
        }
    }
}
