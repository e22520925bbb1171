/*
 * Wraps a calling object so that its methods can be forwarded over a connection to a remote
 * server. The constructor reads a configuration named after the caller's type and sets up logging
 * from it. It also detects object pooling from an ObjectPoolingAttribute on that type. Connections
 * open lazily through loconnect and close through lodisconnect; callUserMethod finds a method on
 * the caller by name and sends it through callMethod, logging parameters and masking them when
 * encryption applies. Under pooling, error numbers kept in m_err block later cleanup calls and
 * pool return, and the caller's Initialize, Cleanup and CanBePooled hooks are reached by
 * reflection.
 */
using System;
using System.Reflection;

namespace Bribevik.xfnlnet
{
    public sealed class XFNet
    {
        /// <summary>
        /// Stays null until loconnect succeeds or shareConnect or debugInit assigns it. Most public
        /// calls check it and quietly do nothing while it is null.
        /// </summary>
        private XFConnect m_connect;
        /// <summary>
        /// Set once in the constructor. It decides whether initialize does any work, whether the
        /// parameterless disconnect closes the connection, and how callMethod rethrows errors.
        /// </summary>
        private bool m_pooling;
        private XFLog m_log = new XFLog();
        private XFError m_err = new XFError();
        private XFConfig m_cfg = new XFConfig();
        /// <summary>
        /// Starts empty and changes only when setUserString runs with a live connection.
        /// </summary>
        private string m_userString = "";
        private string m_clsname = "";
        /// <summary>
        /// The wrapped caller. Initialize and Cleanup are looked up on its runtime type, and
        /// m_clstype caches that type for method lookup and for naming the configuration.
        /// </summary>
        private Object m_class;
        private Type m_clstype;

        /// <summary>
        /// The configuration must be read before the log level and file are set, because both come
        /// from it. Any failure is passed to m_err with the log and then rethrown, so a partly
        /// built instance is never returned.
        /// </summary>
        public XFNet(Object callingClass)
        {
            try
            {
                m_class = callingClass;
                // A null callingClass throws here. The catch below logs it and rethrows it.
                m_clstype = m_class.GetType();
                m_clsname = m_clstype.Name;

                m_log.setErrorTag(callingClass);

                // With inherit set to false, only an attribute declared directly on the caller's
                // own type turns pooling on.
                m_pooling = (m_clstype.GetCustomAttributes(
                    typeof(System.EnterpriseServices.ObjectPoolingAttribute), 
                        false).Length > 0);

                m_err.setPooling(m_pooling);

                // The configuration is keyed by the caller's type name; a caller of type Orders
                // reads the settings for "Orders".
                m_cfg.readConfigFile(m_clstype.Name);
                m_log.setLevel(m_cfg.logging);
                m_log.useOneFile = m_cfg.useOneFile;

                // The log file is opened only when logging is non-zero and a file name is
                // configured.
                if (m_cfg.logging != 0 && m_cfg.logfile.Length > 0)
                {
                    m_log.open(m_cfg.logfile);
                }

                // Only used to print the single-file setting as on or off in the summary below.
                String single;
                single = "off";
                if (m_cfg.useOneFile)
                {
                    single = "on";
                }

                if (m_log.isLevel (XFLog.LogLevel.MISC))
                {
                    m_log.writeln("created instance of " + m_clstype.Name);
                    m_log.writeln("configuration settings");
                    m_log.writeln("  host = " + m_cfg.host);
                    m_log.writeln("  port = " + m_cfg.port);
                    m_log.writeln("  connecttimeout = " + m_cfg.connectTimeout);
                    m_log.writeln(
                        "  initializetimeout = " + m_cfg.initializeTimeout);
                    m_log.writeln("  poolreturn = " + m_cfg.poolreturn);
                    m_log.writeln("  logging = " + m_cfg.logging);
                    m_log.writeln("  logfile = " + m_cfg.logfile);
                    m_log.writeln("  pooling = " + m_pooling);
                    m_log.writeln("  singlelogfile = " + single);
                    m_log.writeln("  " + getVersion());
                }
            }
            catch (Exception ex)
            {
                m_err.processError(ex, "constructor", m_log);
                throw;
            }
        }

        /// <summary>
        /// Does nothing unless pooling is on. The order matters: callInitializeMethod skips its
        /// work while m_connect is null, so the connection comes first, and Cleanup is registered
        /// only after Initialize has returned zero.
        /// </summary>
        public void initialize()
        {
            if (m_pooling)
            {
                try
                {
                    this.loconnect();
                    this.callInitializeMethod();

                    BindingFlags flags = BindingFlags.Instance | 
                              BindingFlags.Public | BindingFlags.NonPublic;
                    MethodInfo mi = 
                            m_class.GetType().GetMethod("Cleanup", flags);
                    if (mi != null)
                    {
                        m_connect.setCleanup(m_class, mi);
                    }
                    else
                    {
                        if (m_log.isLevel (XFLog.LogLevel.SUPPORT))
                        {
                            m_log.writeln(
                                "cleanup method not available for " +
                                         m_class.GetType().Name);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.GC.Collect();
                    m_err.processError(ex, "initialize", m_log);
                    throw;
                }
            }
        }

        /// <summary>
        /// Uses the host and port from the configuration. It is a no-op when a connection already
        /// exists, because loconnect checks for that.
        /// </summary>
        public void connect()
        {
            try
            {
                this.loconnect();
            }
            catch (Exception ex)
            {
                m_err.processError(ex, "connect", m_log);
                throw;
            }
        }

        public void connect(String hostIP, int hostPort)
        {
            try
            {
                // The values are written into the configuration, so a later reconnect in this
                // instance reuses them. If a connection is already open they are stored but not
                // used.
                m_cfg.host = hostIP;
                m_cfg.port = hostPort;
                this.loconnect();
            }
            catch (Exception ex)
            {
                m_err.processError(ex, "connect with 2 parameters", m_log);
                throw;
            }
        }

        /// <summary>
        /// The port range is checked in loconnect, not here, so bad bounds fail inside the try and
        /// are logged under this method's name.
        /// </summary>
        public void connect(String hostIP, int hostPort, int minPort, int maxPort)
        {
            try
            {
                m_cfg.host = hostIP;
                m_cfg.port = hostPort;
                m_cfg.minport = minPort;
                m_cfg.maxport = maxPort;
                this.loconnect();
            }
            catch (Exception ex)
            {
                m_err.processError(ex, "connect with 4 parameters", m_log);
                throw;
            }
        }

        /// <summary>
        /// Builds the connection in a local variable and only assigns m_connect after connect
        /// succeeds. A failed attempt leaves m_connect null, so the next call tries again from
        /// scratch.
        /// </summary>
        private void loconnect()
        {
            if (m_connect == null)
            {
                if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
                {
                    m_log.bannerLine();
                    m_log.writeln("calling connect");
                    if (m_cfg.minport > 0 && m_cfg.maxport > 0)
                    {
                        m_log.writeln("host=" + m_cfg.host + " port=" +
                        m_cfg.port + " minport=" + m_cfg.minport + 
                            " maxport=" + m_cfg.maxport);
                    }
                    else
                    {
                        m_log.writeln("host=" + m_cfg.host + " port=" +
                            m_cfg.port);
                    }
                }

                XFConnect temp = new XFConnect();

                try
                {
                    temp.getProtocol().setLog(m_log);
                    temp.getProtocol().setConnectTimeout(m_cfg.connectTimeout);
                    temp.getProtocol().setPooling(m_pooling);
                    // The range applies when either bound is positive, and then both must be above
                    // 1024 with min not above max. For example, min 2000 with max 0 fails the
                    // first test, min 5000 with max 4000 fails the second, and min and max both
                    // 5000 passes.
                    if (m_cfg.minport > 0 || m_cfg.maxport > 0)
                    {
                        if (m_cfg.minport <= 1024 || m_cfg.maxport <= 1024)
                        {
                            throw new Exception(
                              "Min and max port must be greater than 1024");
                        }
                        else if (m_cfg.minport > m_cfg.maxport)
                        {
                            throw new Exception(
                                "Max port is less than min port");
                        }
                        else
                        {
                            temp.connect(m_cfg.host, m_cfg.port, 
                                m_cfg.minport, m_cfg.maxport);
                        }
                    }
                    else
                    {
                        temp.connect(m_cfg.host, m_cfg.port);
                    }
                    m_connect = temp;
                }
                catch (Exception)
                {
                    // Protocol cleanup and disposal of the unassigned connection happen before the
                    // exception goes back to the public caller, which logs it.
                    temp.getProtocol().cleanup();
                    temp.Dispose();
                    throw;
                }
            }
        }

        /// <summary>
        /// Returned as a plain Object so that another instance can take it through shareConnect.
        /// </summary>
        public Object getConnect()
        {
            return m_connect;
        }

        /// <summary>
        /// Throws InvalidCastException for anything that is not an XFConnect. When no connection
        /// exists, a fresh XFConnect is created only so that share can be called. The instance then
        /// keeps whatever object share leaves in temp.
        /// </summary>
        public void shareConnect(Object connect)
        {
            if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
            {
                m_log.bannerLine();
                m_log.writeln("calling shareconnect");
            }
            XFConnect temp = (XFConnect)connect;
            if (m_connect == null)
            {
                m_connect = new XFConnect();
            }
            m_connect.share(ref temp);
            m_connect = temp;
        }

        /// <summary>
        /// Under pooling this only logs and keeps the connection for reuse; the connection is
        /// closed later by CanBePooled when it returns false.
        /// </summary>
        public void disconnect()
        {
            if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
            {
                m_log.bannerLine();
                m_log.writeln("calling disconnect pooling = " + m_pooling);
            }
            if (!m_pooling)
            {
                lodisconnect();
            }
        }

        /// <summary>
        /// Unlike the parameterless overload, the caller decides here. A value of true keeps the
        /// connection whatever the pooling setting is.
        /// </summary>
        public void disconnect(bool poolrtn)
        {
            if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
            {
                m_log.bannerLine();
                m_log.writeln("calling disconnect pool return = " + poolrtn);
            }
            if (!poolrtn)
            {
                lodisconnect();
            }
        }

        /// <summary>
        /// m_connect is cleared even when it was already null, so the next loconnect always builds
        /// a new connection.
        /// </summary>
        private void lodisconnect()
        {
            if (m_connect != null)
            {
                if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
                {
                    m_log.bannerLine();
                    m_log.writeln("calling disconnect");
                }
                m_connect.disconnect();
            }
            m_connect = null;
        }

        /// <summary>
        /// Returns null, without an error, when there is no connection. Under pooling an
        /// XFException is turned into a plain Exception whose text joins message, detail, method
        /// and " Error # " with the number. Without pooling the original exception type is
        /// rethrown.
        /// </summary>
        private Object callMethod(MethodInfo mi, ref Object[] paramArray)
        {
            Object retValue = null;
            if (m_connect != null)
            {
                String methodName = "callMethod " + mi.Name;

                if (m_pooling)
                {
                    try
                    {
                        retValue = m_connect.getProtocol().callMethod(mi, 
                            ref paramArray);
                    }
                    catch (XFException ex)
                    {
                        m_err.processError(ex, methodName, m_log);
                        throw new Exception(ex.Message + ex.detail + 
                            ex.method + " Error # " + ex.errNo);
                    }
                    catch (Exception ex)
                    {
                        m_err.processError(ex, methodName, m_log);
                        throw;
                    }
                }
                else
                {
                    try
                    {
                        retValue = m_connect.getProtocol().callMethod(mi,
                            ref paramArray);
                    }
                    catch (Exception ex)
                    {
                        m_err.processError(ex, methodName, m_log);
                        throw;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Gives an empty argument array for remote methods that take no parameters.
        /// </summary>
        public Object callUserMethod(String methodName)
        {
            Object[] paramArray = new Object[0];
            return this.callUserMethod(methodName, ref paramArray);
        }

        /// <summary>
        /// Resolves the name on the caller's type, including non-public instance methods. This
        /// lookup runs before any try block, so a missing method or an overloaded name throws
        /// without passing through m_err.
        /// </summary>
        public Object callUserMethod(String methodName, ref Object[] paramArray)
        {
            Object ret = null;

            BindingFlags flags = BindingFlags.Instance | 
                          BindingFlags.Public | BindingFlags.NonPublic;

            MethodInfo mi = m_clstype.GetMethod(methodName, flags);

            if (mi == null)
            {
                throw new Exception("class " + m_clsname +
                    " does not have a method named " + methodName);
            }

            // An existing connection is reused. Otherwise a connection is opened just for this
            // call and disconnect runs in finally. Under pooling that disconnect does nothing, so
            // the connection opened here stays open.
            if (m_connect != null)
            {
                ret = this.callUserMethod(mi, ref paramArray);
            }
            else
            {
                if (m_cfg.logging != 0)
                {
                    m_log.open(m_cfg.logfile);
                }
                this.connect();
                try
                {
                    ret = this.callUserMethod(mi, ref paramArray);
                }
                finally
                {
                    this.disconnect();
                }
            }
            return ret;
        }

        /// <summary>
        /// Does the work for both public overloads and for getPoolReturn, which passes a MethodInfo
        /// directly.
        /// </summary>
        private Object callUserMethod(MethodInfo mi, ref Object[] paramArray)
        {
            String methodName = "callUserMethod " + mi.Name;

            try
            {
                Object ret = null;

                // if a previous socket call had an error then don't
                // try to send any more requests to the server

                if (m_pooling)
                {
                    // Under pooling, after an error numbered 10000 through 10101, only Deactivate
                    // and Cleanup are skipped and return null. For example, error 10054 with
                    // Cleanup returns null, while error 500 or any other method name goes ahead.
                    int errNo = m_err.getLastErrNo();
                    if (10000 <= errNo && 10101 >= errNo)
                    {
                        if ("Deactivate" == mi.Name || "Cleanup" == mi.Name)
                        {
                            if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
                            {
                                m_log.writeln("cannot run " + mi.Name +
                                    " because of previous socket error " +
                                         errNo);
                            }
                            return ret;
                        }
                    }
                }
                // The stored error number is cleared before each call, so the range check above
                // and in getPoolReturn only sees the most recent failure.
                m_err.clearErrNo();

                if (m_connect != null)
                {
                    bool encrypt = false;
                    // Mode 1 masks logged values only for methods whose attribute sets encrypt,
                    // and mode 2 masks every method. Any other mode logs values in clear. The flag
                    // here affects only logging.
                    int encryption = m_connect.getProtocol().Encryption;
                    if (encryption == 1)
                    {
                        // if encrypt attribute exists and true
                        // then encrypt the data

                        XFAttr mAttr = XFAttr.getMethodCustom(mi, false);
                        if (mAttr != null && mAttr.encrypt)
                        {
                            encrypt = true;
                        }
                    }
                    else if (encryption == 2)
                    {
                        // log as if it's encrypted

                        encrypt = true;
                    }

                    if (m_log.isLevel(XFLog.LogLevel.USER))
                    {
                        m_log.bannerLine();
                        m_log.writeln("calling method " + mi.Name);
                        this.logParams(mi, paramArray, 
                                            XFAttr.xfdir.IN, encrypt);
                    }

                    // paramArray is passed by ref, so the OUT logging below shows any values the
                    // call wrote back.
                    ret = this.callMethod(mi, ref paramArray);

                    if (m_log.isLevel(XFLog.LogLevel.USER))
                    {
                        this.logParams(mi, paramArray, 
                                            XFAttr.xfdir.OUT, encrypt);

                        if (ret != null)
                        {
                            m_log.writeln("returning " + ret.ToString());
                        }
                        m_log.writeln("done calling method " + mi.Name);
                    }
                }
                return ret;
            }
            catch (XFException ex)
            {
                // An XFException, including one thrown by logParams, is replaced by a plain
                // Exception. The error number is appended only when it is positive, so errNo 0
                // leaves just message, detail and method.
                m_err.processError(ex, methodName, m_log);
                String msg = ex.Message + ex.detail + ex.method;
                if (ex.errNo > 0)
                {
                    msg += " XFPL Error: " + ex.errNo;
                }
                Exception tex = new Exception(msg);
                throw tex;
            }
            catch (Exception ex)
            {
                m_err.processError(ex, methodName, m_log);
                throw;
            }
        }

        /// <summary>
        /// Walks the declared parameters in order. It logs only those whose direction matches dir
        /// or is INOUT, and prints the header once before the first one logged. A missing array
        /// slot or a null array element throws, and that error is wrapped as an XFException naming
        /// the parameter.
        /// </summary>
        private void logParams(MethodInfo mi, Object[] paramArray, 
            XFAttr.xfdir dir, bool isEncrypted)
        {
            int p = 0;
            bool first = true;
            foreach (ParameterInfo pi in mi.GetParameters())
            {
                XFAttr pAttr = XFAttr.getParamCustom(pi, true);
                if (pAttr.dir != dir && pAttr.dir != XFAttr.xfdir.INOUT)
                {
                    // skip
                }
                else
                {
                    try
                    {
                        if (first)
                        {
                            m_log.writeln("Parameters: ");
                            first = false;
                        }

                        Object obj = paramArray[p];
                        if (obj == null)
                        {
                            m_log.writeln(" " + pi.Name + "=null");
                        }
                        else
                        {
                            Type type = obj.GetType();
                            if (!type.IsArray)
                            {
                                if (isEncrypted)
                                {
                                    m_log.writeln(
                                        " " + pi.Name + "=**********");
                                }
                                else
                                {
                                    m_log.writeln(
                                        " " + pi.Name + "=" +
                                            obj.ToString());
                                }
                            }
                            else
                            {
                                if (isEncrypted)
                                {
                                    m_log.writeln(" " + pi.Name + "=**********");
                                }
                                else
                                {
                                    Array array2 = (Array)obj;
                                    for (int index = 0; 
                                            index < array2.Length; index++)
                                    {
                                        m_log.writeln(" " + pi.Name + "[" +
                                            index + "]=" +
                                                array2.GetValue(index).ToString());
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new XFException(
                            "Parameter " + pi.Name + " - " + ex.Message, 
                                "logParams");
                    }
                }
                // The index advances for skipped parameters too, which keeps p aligned with
                // paramArray.
                p++;
            }
        }

        /// <summary>
        /// Ignored while there is no connection. The seconds value is handed to the protocol
        /// unchanged.
        /// </summary>
        public void setCallTimeout(int seconds)
        {
            if (m_connect != null)
            {
                if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
                {
                    m_log.bannerLine();
                    m_log.writeln("calling setCallTimeout(" + seconds + ")");
                }
                m_connect.getProtocol().setCallTimeout(seconds);       
            }
        }

        /// <summary>
        /// Replaces m_connect with a new XFConnect whatever was there before. hexip and port are
        /// passed by ref so the debug setup can write values back. The configured port range is
        /// passed on without the checks that loconnect makes.
        /// </summary>
        public void debugInit(ref String hexip, ref int port)
        {
            try
            {
                if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
                {
                    m_log.bannerLine();
                    m_log.writeln("calling debugInit");
                }
                m_connect = new XFConnect();
                m_connect.debugInit(ref hexip, ref port, 
                    m_cfg.minport, m_cfg.maxport);
            }
            catch (Exception ex)
            {
                m_err.processError(ex, "debugInit", m_log);
                throw;
            }
        } 

        /// <summary>
        /// Does nothing unless a connection exists, which is normally the one debugInit created.
        /// </summary>
        public void debugStart()
        {
            try
            {
                if (m_connect != null)
                {
                    if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
                    {
                        m_log.bannerLine();
                        m_log.writeln("calling debugStart");
                    }
                    m_connect.debugStart();
                }
            }
            catch (Exception ex)
            {
                m_err.processError(ex, "debugStart", m_log);
                throw;
            }
        }

        /// <summary>
        /// The attributes on this method and its parameter describe the remote call. The method's
        /// own MethodInfo is passed to callMethod, so the server receives it as an alphanumeric
        /// value of size 30. Nothing is stored or sent without a connection.
        /// </summary>
        [XFAttr(id = "XFPL_LOG")]
        public void setUserString(
            [XFAttr(type=XFAttr.xftype.ALPHA, size=30)]String str)
        {
            if (m_connect != null)
            {
                if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
                {
                    m_log.bannerLine();
                    m_log.writeln("calling setUserString(" + str + ")");
                }
                m_userString = str;
                Object[] paramArray = new Object[1];
                paramArray[0] = str;
                this.callMethod(GetType().GetMethod("setUserString"),
                    ref paramArray);
            }
        }

        /// <summary>
        /// Returns the last value stored by setUserString, or an empty string if none was stored.
        /// </summary>
        public String getUserString()
        {
            if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
            {
                m_log.bannerLine();
                m_log.writeln("calling getUserString");
            }
            return m_userString;
        }

        /// <summary>
        /// When the object may be pooled, the call timeout is reset to the protocol default before
        /// reuse. Otherwise the connection is closed and m_connect cleared.
        /// </summary>
        public bool CanBePooled()
        {
            bool ret = this.getPoolReturn();
            if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
            {
                m_log.bannerLine();
                m_log.writeln("CanBePooled method return to pool = " + ret);
            }
            if (ret)
            {
                m_connect.getProtocol().setDefaultCallTimeout();
            }
            else
            {
                if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
                {
                    m_log.writeln("disconnect called");
                }
                this.lodisconnect();
            }
            return ret;
        }

        /// <summary>
        /// Reports only the configured setting. Unlike getPoolReturn, it skips the error check and
        /// the user hook.
        /// </summary>
        public bool poolReturn()
        {
            return m_cfg.poolreturn;
        }

        /// <summary>
        /// Checks three sources in order: a recent error in the 10000 to 10101 range means false.
        /// Next, a CanBePooled on the caller whose XFAttr has a non-empty id is called as a user
        /// method and its result cast to bool. Otherwise the configured poolreturn value is used.
        /// </summary>
        private bool getPoolReturn()
        {
            bool ret = false;

            // if a previous socket call had an error then don't
            // try to send any more requests to the server

            int errNo = m_err.getLastErrNo();
            if (10000 <= errNo && 10101 >= errNo)
            {
                ret = false;
                return ret;
            }

            BindingFlags flags = BindingFlags.Instance | 
                BindingFlags.Public | BindingFlags.NonPublic;

            MethodInfo mi = m_clstype.GetMethod("CanBePooled", flags);

            XFAttr attr = XFAttr.getMethodCustom(mi, false);           
            if (attr != null && attr.id.Length > 0)
            {
                Object[] paramArray = new Object[0];
                ret = (bool)this.callUserMethod(mi, ref paramArray);
            }
            else
            {
                ret = m_cfg.poolreturn;
            }
            return ret;
        }

        /// <summary>
        /// Initialize runs locally by reflection with no arguments, so it must take no parameters
        /// and return int. The current call timeout is saved, the initialize timeout is applied for
        /// the invoke and the saved value is restored afterwards. A non-zero result throws. It
        /// returns 0 when there is no connection or no Initialize method.
        /// </summary>
        private int callInitializeMethod()
        {
            int ret = 0;

            if (m_connect != null)
            {
                BindingFlags flags = BindingFlags.Instance | 
			       BindingFlags.Public | BindingFlags.NonPublic;
                MethodInfo mi = 
                   m_class.GetType().GetMethod("Initialize", flags);
                if (mi != null)
                {
                    int timeout = 
                            m_connect.getProtocol().getCallTimeout();
                    m_connect.getProtocol().setPoolMethodTimeout(
                            m_cfg.initializeTimeout);

                    ret = (int)mi.Invoke(m_class, null);

                    m_connect.getProtocol().setCallTimeout(timeout);

                    if (ret != 0)
                    {
                        throw new Exception("Initialize method failed");
                    }
                }
                else
                {
                    if (m_log.isLevel(XFLog.LogLevel.SUPPORT))
                    {
                        m_log.writeln(
                            "initialize method not available for " +
                                 m_class.GetType().Name);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads the informational version of the assembly that holds this class, not the caller's
        /// assembly. The first matching attribute is used, and without one only the prefix is
        /// returned.
        /// </summary>
        private String getVersion()
        {
            String version = "xfNetLink .NET version = ";
            Type t = this.GetType();
            Object[] atts = t.Assembly.GetCustomAttributes(true);
            foreach (Object att in atts)
            {
                if (att.GetType() == 
                        typeof(AssemblyInformationalVersionAttribute))
                {
                    AssemblyInformationalVersionAttribute aif = 
                            (AssemblyInformationalVersionAttribute)att;
                    version = version + aif.InformationalVersion;
                    break;
                }
            }
            return version;
        }

    }
}
