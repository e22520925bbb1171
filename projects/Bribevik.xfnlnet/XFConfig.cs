using System;
using System.IO;
using System.Collections.Specialized;

namespace Bribevik.xfnlnet
{
	/// <summary>
	/// Configuration values for the xfnLnet. 
	/// </summary>
	public sealed class XFConfig
	{
		/// <summary>
		/// Minimum port number for callbacks. Used to prevent falling into RPC DCOM port range
		/// </summary>
		public int minport;

		/// <summary>
		/// Maximum port number for callbacks. Used to prevent falling into RPC DCOM port range
		/// </summary>
		public int maxport;

		/// <summary>
		/// Level of logging, valid levels are NONE, ERROR, USER, SUPPORT, MISC, PROTOCOL and ALL. See <see cref="XFLog">XFLog</see>
		/// </summary>
		public int logging;

		/// <summary>
		/// Back end server host
		/// </summary>
		public string host = "localhost";

		/// <summary>
		/// Xfserver listing port number
		/// </summary>
		public int port = 2356;

		/// <summary>
		/// File name of log file being written if logging has been turned on.
		/// </summary>
		public string logfile = "c:\\xfnlnet.log";

		/// <summary>
		/// Controls how long connections will live when pooled. Default 120 minutes
		/// </summary>
		public int connectTimeout = 120;

		/// <summary>
		/// How long to wait for a response from the remote server when initializing a server. Default 30 seconds
		/// </summary>
		public int initializeTimeout = 30;

		/// <summary>
		/// Whether connections are returned when they are no longer needed. Defaults to false;
		/// set poolreturn = true in the configuration to enable it.
		/// </summary>
		public bool poolreturn = false;

        /// <summary>
        /// Uses a single log file for all writes.  Controlled via the singlelogfile setting.
        /// </summary>
        public bool useOneFile = false;

        /// <summary>
        /// Default string encoding
        /// </summary>
        public static string defaultEncoding = "ISO-8859-1";

        /// <summary>
        /// System encoding
        /// </summary>
        public static string encoding = defaultEncoding;

		/// <summary>
		/// Only the encoding is read statically, from the default section, because SynMessage's
		/// static constructor needs it before any instance settings exist.
		/// </summary>
		static XFConfig()
		{
            NameValueCollection section = (NameValueCollection)System.Configuration.ConfigurationManager.GetSection("xfnlnet/default");
			if (  null != section )
			{
				if ( null != section["encoding"] )
				{
					encoding = section["encoding"];
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public XFConfig()
		{
		}

		/// <summary>
		/// Read the configuration for a given class name.
		/// </summary>
		/// <param name="className">Name of the class being invoked.</param>
		public void readConfigFile(string className)
		{
			//
			// Get the default settings
			//
			getConfigSection("xfnlnet/default");

			//
			// Get the class settings
			//
			string sectionName = "xfnlnet/" + className;
			getConfigSection(sectionName);
		}

		/// <summary>
		/// Get the keys and values from a named section.
		/// </summary>
		/// <param name="sectionName">The name of the section you want the keys and values from.</param>
		private void getConfigSection(string sectionName)
		{
            NameValueCollection section = (NameValueCollection)System.Configuration.ConfigurationManager.GetSection(sectionName);
            if (null != section)
            {
				getConfigLogging(ref logging, section["logging"]);
                getConfigFile(ref logfile, section["logfile"]);
                getConfigValue(ref host, section["host"]);
				getConfigValueInt(ref port, section["port"]);
				getConfigValueInt(ref minport, section["minport"]);
				getConfigValueInt(ref maxport, section["maxport"]);
				getConfigValueInt(ref connectTimeout, section["connecttimeout"]);
				getConfigValueInt(ref initializeTimeout, section["initializetimeout"]);
				// Only the exact lowercase text "true" enables poolreturn. Nothing here sets it
				// back to false, so once the default section enables it a class section cannot
				// turn it off.
				string tmp = "";
				getConfigValue(ref tmp, section["poolreturn"]);
				if ("true" == tmp)
				{
					poolreturn = true;
				}

                // tmp holds the singlelogfile value. If singlelogfile is absent, the earlier
                // setting is kept.
                tmp = section["singlelogfile"];
                if (null != tmp && "on" == tmp.ToLower())
                {
                    useOneFile = true;
                }
                else if (null != tmp)
                {
                    useOneFile = false;
                }
            }
        }

        private void getConfigLogging(ref int val, string valstr)
        {
            if (null != valstr)
            {
                val = XFLog.Parse(valstr);
            }
        }

		/// <summary>
		/// .NET does not allow references to logical names, so attempting to do so would throw an exception.
		/// </summary>
		/// <param name="val"></param>
		/// <returns>The value unchanged.</returns>
		public static string evaluateLogical(string val)
		{
            int loc = val.IndexOf(":");
            if (loc > 1)
            {
				string log = val.Substring(0, loc);
				throw new XFException("Logicals are not valid as logfile locations: " + log, "evaluateLogical");
            }
			return val;
		}
		
		private void getConfigFile(ref string val, string valstr)
		{
            if (null != valstr)
            {
    			val = evaluateLogical(valstr);
			}
		}

		private void getConfigValue(ref string val, string valstr)
		{
            if (null != valstr)
            {
				val = valstr;
			}
		}
		
		/// <summary>
		/// Throws FormatException on text that is not a number. Settings read before the failing
		/// key keep their new values.
		/// </summary>
		private void getConfigValueInt(ref int val, string valstr)
		{
            if (null != valstr)
            {
				val = Convert.ToInt32(valstr);
			}
		}
	}
}
