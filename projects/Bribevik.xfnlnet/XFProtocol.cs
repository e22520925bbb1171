/*
 * Client side of a length-prefixed TCP protocol. It opens a remote session, negotiates compression
 * and optional TLS, then sends reflected .NET method calls and reads their replies. startup runs
 * requestLaunch, which connects, sends the launch packet and parses its reply. It then runs
 * processAck, which reads the acknowledgement, picks the client type, compression and encryption
 * mode, answers with a second startup packet and, when asked, wraps the socket in an SslStream.
 * callMethod encodes parameters as tagged text fields, writes them to the plain or TLS stream, and
 * decodes out parameters and the return value from the reply back into the caller's array.
 * Connection state (m_client, m_sslStream, m_Encrypt, m_Compression, timeouts) is shared by every
 * call on an instance, and shutdown or cleanup ends that connection.
 */
using System;
using System.Net.Security;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;


namespace Bribevik.xfnlnet
{

    /// <summary>
    /// Holds one connection's state plus the encode and decode helpers. The static helpers use no
    /// connection state and are public where code outside the class needs the same field format,
    /// such as fieldToWire, structToWire, wireToStruct and the wireToXxx readers.
    /// </summary>
    public class XFProtocol
    {

        /// <summary>
        /// Two-letter tags that open every encoded value. toWireType picks one for outgoing values,
        /// and wireToObject2 dispatches on the tag read from a reply, so any tag added here needs a
        /// branch in both places.
        /// </summary>
        private const String m_wireAlpha = "AL";
        private const String m_wireStruct = "ST";
        private const String m_wireImplied = "ID";
        private const String m_wireInt = "IN";
        private const String m_wireDec = "DE";
        /// <summary>
        /// AR marks an array body; SystemArrayListToWire rewrites the leading AR of an encoded
        /// array into AA.
        /// </summary>
        private const String m_wireArray = "AR";
        /// <summary>
        /// NU is only ever read: wireToObject2 skips to the next ';' and leaves the target value
        /// untouched.
        /// </summary>
        private const String m_wireNull = "NU";
        private const String m_wireHandle = "HA";
        /// <summary>
        /// CL is sent as a fixed placeholder by arrayListToWire and decoded by SynArrayList in
        /// wireToArrayList.
        /// </summary>
        private const String m_wireCollection = "CL";
        /// <summary>
        /// BI values carry the element count after the tag, then the raw bytes rather than text.
        /// </summary>
        private const String m_binaryArray = "BI";
        private const String m_wireBoolean = "BO";
        private const String m_wireArrayList = "AA";
        private const String m_wireDateTime = "DT";
        private const String m_wireString = "SS";
        private const String m_wireSystemArrayList = "SL";
        private const String m_wireEnum = "EN";
        /// <summary>
        /// AT is written only by fieldToWire, for INTEGER fields coerced to AUTOTIME.
        /// </summary>
        private const String m_wireAutoTime = "AT";

        /// <summary>
        /// When the launch reply read returns exactly CombinedPacket bytes and declares RsyndReply
        /// as its length, sendLaunchRequest keeps that buffer and processAck parses the
        /// acknowledgement from it instead of reading the socket again.
        /// </summary>
        private const int CombinedPacket = 97;
        private const int RsyndReply = 44;
        /// <summary>
        /// Socket opened by requestLaunch. When the launch status is zero, sendLaunchRequest also
        /// stores it in m_client.
        /// </summary>
        private xfTcpClient m_launch;
        /// <summary>
        /// Set by bindListenPort. processAck accepts a connection on it only when m_client is still
        /// null after the launch.
        /// </summary>
        private TcpListener m_listener;
        /// <summary>
        /// Socket that carries every packet after the launch. Its ReceiveTimeout is in
        /// milliseconds, so it is always set as a seconds value times 1000.
        /// </summary>
        private TcpClient m_client;
        /// <summary>
        /// Nonzero only from the moment requestMethodCall sends a pooling lifecycle method until
        /// callMethod restores the normal timeout.
        /// </summary>
        private int m_saveCallTimeout;

        /// <summary>
        /// Default call timeout in seconds: 1800 seconds is 30 minutes. setDefaultCallTimeout
        /// restores it.
        /// </summary>
        private const int m_dftCallTmout = 1800;

        private IPAddress m_IP;
        private XFLog m_log;
        /// <summary>
        /// First character of every call packet and of the second startup packet. processAck
        /// switches it to "N" when the server reports a protocol version above 3.
        /// </summary>
        private String m_clientType = "J";
        private int m_port;
        /// <summary>
        /// Set only by processAck from the first licence flag character. m_SynCmp exists only while
        /// this is true.
        /// </summary>
        private bool m_Compression;
        private SynCompress m_SynCmp;
        /// <summary>
        /// Receive timeout in seconds for Initialize, Activate, Deactivate, Cleanup and CanBePooled
        /// when pooling is on.
        /// </summary>
        private int m_poolMethodTimeout = 30;
        /// <summary>
        /// Deadline in DateTime ticks computed by setPooling. reCheckLicense retries the launch
        /// only while the current time is before it.
        /// </summary>
        private long m_endPoolConTme;
        private bool m_pooling;

        private int m_protocolVersion;
        /// <summary>
        /// All three timeouts are in seconds. m_connectTimeout bounds the launch reply read, and
        /// m_debugTimeout bounds acceptConnection's wait for an inbound connection.
        /// </summary>
        private int m_receiveTimeout = m_dftCallTmout;
        private int m_connectTimeout = 120;
        private int m_debugTimeout = 600;

        /// <summary>
        /// Name resolved by dnsLookups. requestLaunch sets it to the host given to startup.
        /// </summary>
        private String m_hostname = "";

        /// <summary>
        /// Set with m_holdMessage when the launch reply already holds the acknowledgement, so
        /// processAck skips its socket read.
        /// </summary>
        private bool m_largePkt;
        private SynMessage m_holdMessage;

        /// <summary>
        /// 0 means no TLS. 1 sends only methods whose attribute has encrypt set over m_sslStream. 2
        /// sends every call over m_sslStream.
        /// </summary>
        private int m_Encrypt;
        private SslStream m_sslStream;
        /// <summary>
        /// Host passed to startup. reCheckLicense reuses it to reconnect, and ProcessSSL uses it as
        /// the TLS target host name.
        /// </summary>
        private String m_xfplHost = "";

        /// <summary>
        /// Starts at 10 so the first over-limit acknowledgement is logged at once; see
        /// reCheckLicense.
        /// </summary>
        private Int32 m_licErrCnt = 10;

        /// <summary>
        /// Creates a default log that setLog can replace. Every other field keeps its default until
        /// startup runs.
        /// </summary>
        public XFProtocol()
        {
            m_log = new XFLog();
        }

        ~XFProtocol()
        {
        }

        /// <summary>
        /// An empty host or a zero port throws before any socket work. Otherwise the launch
        /// connection and packet come first, then processAck completes the handshake, so the
        /// instance is usable for callMethod only after both return.
        /// </summary>
        public void startup(String host, int port)
        {
            if (0 == host.Length || 0 == port)
            {
                throw new XFException("host or port not configured properly", "startup");
            }

            requestLaunch(host, port);
            processAck();
        }

        /// <summary>
        /// Same checks and the same launch-then-acknowledge sequence as the two-argument startup,
        /// with the port range passed on to requestLaunch.
        /// </summary>
        public void startup(String host, int port, int minport, int maxport)
        {
            if (0 == host.Length || 0 == port)
            {
                throw new XFException("host or port not configured properly", "startup");
            }

            requestLaunch(host, port, minport, maxport);
            processAck();
        }

          
        /// <summary>
        /// Sends a shutdown packet, then always stops the listener, drains and closes the socket
        /// and closes the TLS stream. Every exception is swallowed, so the caller gets no error
        /// even when the send fails.
        /// </summary>
        public void shutdown()
        {
            SynMessage pkt1 = new SynMessage();
            pkt1.append("S;0;");
            // prefixLength runs last, after the whole body is appended.
            pkt1.prefixLength();
            try
            {
                try
                {
                    logPacket("sending shutdown packet", pkt1, false);

                    byte[] bytes = pkt1.getBytes();
                    // Any negotiated encryption mode sends the shutdown over the TLS stream; mode
                    // 0 uses the raw socket stream.
                    if (m_Encrypt > 0)
                    {
                        m_sslStream.Write(bytes, 0, bytes.Length);
                    }
                    else
                    {
                        m_client.GetStream().Write(bytes, 0, bytes.Length);
                    }

                    // The log is left open when it is one shared file used beyond this connection.
                    if (!m_log.useOneFile)
                    {
                        m_log.close();
                    }
                }
                finally
                {
                    // Runs even when the send threw, so the listener, socket and TLS stream are
                    // released in every case.
                    if (m_listener != null)
                    {
                        m_listener.Stop();
                        m_listener = null;
                    }
                    drain();

                    if (m_sslStream != null)
                    {
                        m_sslStream.Close();
                        m_sslStream = null;
                    }
                }
            }
            catch (Exception)
            {
            }
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Half-closes the send side so the peer sees end of stream, then discards whatever bytes
        /// the socket already holds. The socket is closed in finally whether or not this succeeds.
        /// </summary>
        private void drain()
        {
            try
            {
                Socket socket = m_client.Client;
                // 500 ms bounds each discard read, so a peer that keeps the connection open cannot
                // hold shutdown for long.
                socket.ReceiveTimeout = 500;
                socket.Shutdown(SocketShutdown.Send);
                int available = 0;
                // Reads only what Available reports and stops as soon as nothing is buffered. Data
                // still in flight is not waited for.
                while (0 < (available = socket.Available))
                {
                    Byte[] bucket = new Byte[available];
                    socket.Receive(bucket);
                }
                socket.Shutdown(SocketShutdown.Receive);
            }
            catch (Exception)
            {

            }
            finally
            {
                m_client.Close();
            }
        }

        /// <summary>
        /// Encryption mode negotiated by processAck: 0, 1 or 2, as described on m_Encrypt.
        /// </summary>
        public int Encryption
        {
            get
            {
                return m_Encrypt;
            }
        }

        /// <summary>
        /// Value in seconds. It reaches the socket on the next requestMethodCall, which compares it
        /// with the socket's current ReceiveTimeout.
        /// </summary>
        public void setCallTimeout(int seconds)
        {
            m_receiveTimeout = seconds;
        }

        public int getCallTimeout()
        {
            return m_receiveTimeout;
        }

        /// <summary>
        /// Affects the next launch reply read. It affects the pooling deadline only if called
        /// before setPooling, which reads it once.
        /// </summary>
        public void setConnectTimeout(int seconds)
        {
            m_connectTimeout = seconds;
        }

        internal void setLog(XFLog log)
        {
            m_log = log;
        }

        /// <summary>
        /// Sends one call and blocks until its reply is decoded. paramArray is updated in place
        /// with out and inout values, and the return value comes back as the result. A null
        /// MethodInfo throws before anything is sent.
        /// </summary>
        public Object callMethod(MethodInfo mi, ref Object[] paramArray)
        {
            bool isEncrypted = false;
            Object response = null;

            if (null == mi)
            {
                throw new XFException("method information must be passed to callMethod", "callMethod");
            }

            // In mode 1, a method without the encrypt attribute still travels over the raw stream
            // even though TLS was established.
            if (1 == m_Encrypt)
            {
                XFAttr mattr = XFAttr.getMethodCustom(mi, false);
                if (null != mattr)
                {
                    if (mattr.encrypt)
                        isEncrypted = true;
                }
            }
            else if (2 == m_Encrypt)
            {
                isEncrypted = true;
            }

            // Cleared so a value left by an earlier call is never restored by this one.
            m_saveCallTimeout = 0;
            requestMethodCall(mi, paramArray, isEncrypted);
            response = getMethodCallResponse(mi, ref paramArray, isEncrypted);
            // Restoring runs only after a reply is decoded. If the reply throws, m_receiveTimeout
            // still holds the normal value, and the next requestMethodCall notices the socket
            // differs and resets it.
            if (m_pooling && m_saveCallTimeout > 0)
            {
                m_receiveTimeout = m_saveCallTimeout;
                m_client.ReceiveTimeout = m_receiveTimeout * 1000;
                if (m_log.isLevel(XFLog.LogLevel.MISC))
                {
                    m_log.writeln("Reset call timeout =  " + m_receiveTimeout.ToString());
                }
                m_saveCallTimeout = 0;
            }
            return response;
        }

        /// <summary>
        /// Builds the call packet as client type, method id, ';', the parameter count as text, ';',
        /// then each encoded parameter, and writes it. For example, a method Add with two IN
        /// integers of size 4, values 5 and 12, gives the body "NAdd;2;DE1#5;DE2#12;" when the
        /// client type is "N".
        /// </summary>
        private void requestMethodCall(MethodInfo mi, Object[] paramArray, bool isEncrypted)
        {
            ParameterInfo[] paramset = mi.GetParameters();
            // The number of values must equal the declared parameter count, since replies address
            // parameters by position.
            if (paramset.Length != paramArray.Length)
            {
                throw new XFSystemException("parameter number mismatch", "requestMethodCall");
            }

            SynMessage str = new SynMessage();
            str.append(m_clientType);
            str.append(getMethodId(mi));
            str.append(";");
            str.apLongAsString(paramArray.Length);
            str.append(";");

            for (int param = 0; param < paramArray.Length; param++)
            {
                Object pv = paramArray.GetValue(param);
                XFAttr pattr = XFAttr.getParamCustom(paramset[param], true);
                // Binary arrays bypass objectToWire. A null becomes an empty array, and the
                // element count follows the BI tag.
                if (XFAttr.xftype.BINARYARRAY == pattr.type)
                {
                    if (null == pv)
                    {
                        pv = new byte[0];
                    }
                    byte[] bytes = binaryArrayToWire(pv, paramset[param]);
                    Array ar = (Array)pv;
                    String wttype = toWireType(pattr);
                    // An empty array is sent as "BI1# ;", a single space, rather than a
                    // zero-length body.
                    if (0 == ar.Length)
                    {
                        wttype = wttype + "1#" + " ;";
                        str.append(wttype);
                    }
                    else
                    {
                        wttype = wttype + ar.Length.ToString() + "#";
                        str.append(wttype);
                        str.append(bytes, bytes.Length);
                        str.append(";");
                    }
                }
                else
                {
                    String wire = objectToWire(pv, paramset[param], pattr);
                    str.append(wire);
                }

            }
            // The length prefix must follow the last parameter.
            str.prefixLength();

            DateTime sendMethodCall = DateTime.Now;
            logPacket("sending method call packet: " + sendMethodCall.ToString("dd-MMM-yyy hh:mm:ss"), str, isEncrypted);

            // Pushes m_receiveTimeout to the socket only when the value differs, and logs the
            // change.
            if (m_receiveTimeout * 1000 != m_client.ReceiveTimeout)
            {
                m_client.ReceiveTimeout = m_receiveTimeout * 1000;
                if (m_log.isLevel(XFLog.LogLevel.MISC))
                {
                    m_log.writeln("Call timeout =  " + m_receiveTimeout.ToString());
                }
            }

            // Pooling lifecycle methods use the shorter pool timeout. The current call timeout is
            // saved so callMethod can restore it after the reply.
            if (m_pooling)
            {
                if ( mi.Name.Equals("Initialize")     ||
                     mi.Name.Equals("Activate")       ||
                     mi.Name.Equals("Deactivate")     ||
                     mi.Name.Equals("Cleanup")        ||
                     mi.Name.Equals("CanBePooled") )
                {
                    m_saveCallTimeout = getCallTimeout();
                    m_client.ReceiveTimeout = m_poolMethodTimeout * 1000;
                    if (m_log.isLevel(XFLog.LogLevel.MISC))
                    {
                        m_log.writeln("Pooling method call timeout =  " + m_poolMethodTimeout.ToString());
                    }
                }            
            }

            // With compression, only tcLength bytes of the compressor output are written. When the
            // call is unencrypted on a mode-1 connection, the packet is marked before compressing,
            // and byte 3 of the compressed output is set again afterwards.
            if (m_Compression)
            {
                int tcLength = 0;
                if (!isEncrypted && m_Encrypt == 1)
                {
                    str.setHighEndBitForSSLslave();
                }
                byte[] compress = m_SynCmp.compress(str.getBytes(), ref tcLength);
                if (!isEncrypted && m_Encrypt == 1)
                {
                    SetHighEndBitForSlave(compress);
                }
                // Encrypted calls always go through m_sslStream. Every other call uses the raw
                // network stream.
                if (isEncrypted)
                {
                    m_sslStream.Write(compress, 0, tcLength);
                }
                else
                {
                    m_client.GetStream().Write(compress, 0, tcLength);
                }
            }
            else
            {
                // The uncompressed path marks unencrypted calls on a mode-1 connection the same
                // way, then writes the whole packet.
                if (!isEncrypted && m_Encrypt == 1)
                {
                    str.setHighEndBitForSSLslave();
                }
                byte[] bytes = str.getBytes();
                if (isEncrypted)
                {
                    m_sslStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    m_client.GetStream().Write(bytes, 0, bytes.Length);
                }
            }
            str = null;
        }

        /// <summary>
        /// Writes 128 into the byte at index 3, so the buffer must hold at least four bytes.
        /// </summary>
        void SetHighEndBitForSlave(byte[] sendBytes)
        {
            sendBytes[3] = Convert.ToByte(128);
        }

        /// <summary>
        /// Uses the attribute id when it is non-empty, else the method name. getRegularResponse
        /// compares the reply's id against the same value, so both sides must agree on it.
        /// </summary>
        public String getMethodId(MethodInfo mi)
        {
            String mid = "";
            XFAttr  mattr = XFAttr.getMethodCustom(mi, false);
            if (null != mattr)
            {
                mid = mattr.id;
            }
            if (0 == mid.Length)
            {
                mid = mi.Name;
            }
            return mid;
        }

        /// <summary>
        /// Unboxes each element as byte, so an array of another element type throws
        /// InvalidCastException. That is rethrown as XFException naming the parameter.
        /// </summary>
        private byte[] binaryArrayToWire(Object param, ParameterInfo pi)
        {
            try
            {
                Array ar = (Array)param;
                byte[] bytes = new byte[ar.Length];
                for (int i = 0; i < ar.Length; i++)
                {
                    bytes[i] = (byte)ar.GetValue(i);
                }
                return bytes;
            }
            catch (Exception ex)
            {
                throw new XFException("Parameter " + pi.Name + " - " + ex.Message, " binaryArrayToWire");
            }

        }

        /// <summary>
        /// Order of checks matters: arrays first, then a STRUCTURE attribute, an ARRAYLIST
        /// attribute, a runtime ArrayList, and finally scalars. A null value becomes an empty
        /// string, so it falls to the scalar path unless the attribute says structure or array
        /// list.
        /// </summary>
        private String objectToWire(Object param, ParameterInfo pi, XFAttr attr)
        {
            try
            {
                String wire = "";
                bool aryWire = false;
                if (null == param)
                {
                    param = "";
                }
                if (param.GetType().IsArray)
                {
                    // aryWire is false, so top-level array parameters get no "@...%" group prefix,
                    // unlike arrays nested in structures.
                    wire = arrayToWire((Array)param, attr, aryWire);
                }
                else if (XFAttr.xftype.STRUCTURE == attr.type)
                {
                    wire = structToWire(param);
                }
                else if (XFAttr.xftype.ARRAYLIST == attr.type)
                {
                    wire = arrayListToWire((System.Collections.ArrayList)param, attr);
                }
                else if (param.GetType() == typeof(System.Collections.ArrayList))
                {
                    wire = SystemArrayListToWire((System.Collections.ArrayList)param, attr);
                }
                else
                {
                    // For example, an ALPHA parameter holding "hello" encodes as "AL5#hello;".
                    wire = toWireType(attr) + simpleTypeToWire(param, attr) + ";";
                }
                return wire;
            }
            catch (Exception ex)
            {
                throw new XFException("Parameter " + pi.Name + " - " + ex.Message, "objectToWire");
            }
        }

        /// <summary>
        /// Maps attribute type to tag. DECIMAL with precision gives ID, else DE. INTEGER or VALUE
        /// of size 4 or less gives DE, larger gives ID, so size 8 yields ID. BINARY, DATE, TIME and
        /// USER travel as AL. Any unmapped type throws.
        /// </summary>
        private static String toWireType(XFAttr attr)
        {
            String wt = "";
            if (XFAttr.xftype.ALPHA == attr.type)
            {
                wt = m_wireAlpha;
            }
            else if (XFAttr.xftype.DECIMAL == attr.type)
            {
                if (0 < attr.precision)
                {
                    wt = m_wireImplied;
                }
                else
                {
                    wt = m_wireDec;
                }
            }
            else if (XFAttr.xftype.INTEGER == attr.type || (XFAttr.xftype.VALUE) == attr.type)
            {
                if (4 >= attr.size)
                {
                    wt = m_wireDec;
                }
                else
                {
                    wt = m_wireImplied;
                }
            }
            else if (XFAttr.xftype.STRUCTURE == attr.type)
            {
                wt = m_wireStruct;
            }
            else if (XFAttr.xftype.HANDLE == attr.type)
            {
                wt = m_wireHandle;
            }
            else if (XFAttr.xftype.BINARY == attr.type ||
                     XFAttr.xftype.DATE == attr.type ||
                     XFAttr.xftype.TIME == attr.type ||
                     XFAttr.xftype.USER == attr.type)
            {
                wt = m_wireAlpha;
            }
            else if (XFAttr.xftype.ARRAYLIST == attr.type)
            {
                wt = m_wireCollection;
            }
            else if (XFAttr.xftype.BINARYARRAY == attr.type)
            {
                wt = m_binaryArray;
            }
            else if (XFAttr.xftype.STRING == attr.type)
            {
                wt = m_wireString;
            }
            else if (XFAttr.xftype.DATETIME == attr.type)
            {
                wt = m_wireDateTime;
            }
            else if (XFAttr.xftype.ENUM == attr.type)
            {
                wt = m_wireEnum;
            }
            else
            {
                throw new XFException("unexpected attribute type " + attr.type, "toWireType");
            }
            return wt;

        }

        /// <summary>
        /// IN and INOUT values are sent as their text length, '#', then the text; "hello" becomes
        /// "5#hello". OUT values send "0#" with no data, because only the server fills them.
        /// </summary>
        private static String simpleTypeToWire(Object v1, XFAttr attr)
        {
            String field = "0#";
            if (XFAttr.xfdir.IN == attr.dir || XFAttr.xfdir.INOUT == attr.dir)
            {
                String val_string = valueToWire(v1, attr);
                field = val_string.Length + "#" + val_string;
            }
            return field;
        }

        /// <summary>
        /// Produces the value text only, with no tag or length. The branch is chosen by attr.type,
        /// except that a DATETIME coercion also reaches the date branch. Any unlisted type throws.
        /// </summary>
        private static String valueToWire(Object v1, XFAttr attr)
        {
            String val_string = "";

            if (attr.type == XFAttr.xftype.ALPHA ||
                attr.type == XFAttr.xftype.STRING ||
                attr.type == XFAttr.xftype.HANDLE)
            {
                // Null becomes empty. A positive size truncates longer text, so "abcdef" with size
                // 3 becomes "abc". Shorter text is not padded.
                if (null == v1)
                {
                    v1 = "";
                }
                val_string = v1.ToString();
                if (0 < attr.size && attr.size < val_string.Length)
                {
                    val_string = val_string.Substring(0, attr.size);
                }
            }
            else if (attr.type == XFAttr.xftype.BINARY)
            {
                // Each byte becomes the char with the same code, so byte 65 becomes 'A'. The
                // string length equals the byte count.
                Byte[] bytes = (Byte[])(v1);
                val_string = "";
                for (int byt = 0; byt < bytes.Length; byt++)
                {
                    val_string = val_string + Convert.ToChar(bytes[byt]);
                }
            }
            else if (attr.type == XFAttr.xftype.INTEGER ||
                     attr.type == XFAttr.xftype.VALUE)
            {
                val_string = v1.ToString();

                // Only the exact text "True" becomes "1". Any other value, including "False",
                // becomes "0".
                if (XFAttr.xftype.BOOLEAN == attr.coerce)
                {
                    if (val_string.Equals("True"))
                    {
                        val_string = "1";
                    }
                    else
                    {
                        val_string = "0";
                    }
                }

                // The value must be a DateTime. Fourteen digits follow, then six microsecond
                // digits. Milliseconds 7 become 7000, padded to "007000".
                if (XFAttr.xftype.AUTOTIME == attr.coerce)
                {
                    DateTime dt = (DateTime)v1;
                    val_string = dt.ToString("yyyyMMddHHmmss");

                    // The default DateTime formats as "00010101000000" and is replaced by fourteen
                    // zeros.
                    if (val_string.Equals("00010101000000"))
                    {
                        val_string = "00000000000000";
                    }

                    int ms = dt.Millisecond;
                    ms = ms * 1000; //convert milliseconds to microseconds
                    String uss = ms.ToString();
                    while (uss.Length < 6)
                    {
                        uss = "0" + uss;
                    }

                    val_string = val_string + uss;
                }
            }

            else if (XFAttr.xftype.ENUM == attr.type)
            {
                // The boxed value is unboxed as Int32 and sent as decimal digits.
                Int32 value = (Int32)v1;
                val_string = value.ToString();
            }

            else if (XFAttr.xftype.DATE == attr.type ||
                     XFAttr.xftype.DATETIME == attr.coerce ||
                     XFAttr.xftype.TIME == attr.type)
            {
                // Covers DATE and TIME types and any DATETIME coercion. A null or empty-string
                // value becomes the default DateTime, which every date format below turns into
                // zeros. HHMMSS and HHMM give zeros without help.
                DateTime dt;
                if (null == v1 || v1.Equals(""))
                {
                    dt = new DateTime();
                }
                else
                {
                    // The type is checked by its name prefix, so a value that is not a DateTime
                    // throws a clear XFException instead of failing the cast.
                    String val_type = v1.GetType().ToString();
                    if (!val_type.StartsWith(typeof(DateTime).ToString()))
                    {
                        throw new XFException("expected DateTime type not found", "valueToWire");
                    }
                    dt = (DateTime)v1;
                }

                // Each format's default-date text is mapped to all zeros. Any format not listed
                // throws.
                switch (attr.format)
                {
                    case XFAttr.xfformat.YYYYMMDDHHMISS:
                        val_string = dt.ToString("yyyyMMddHHmmss");
                        if (val_string.Equals("00010101000000"))
                        {
                            val_string = "00000000000000";
                        }
                        break;
                    // Same layout as the AUTOTIME coercion: fourteen digits plus six microsecond
                    // digits. Sub-millisecond precision is always zero.
                    case XFAttr.xfformat.YYYYMMDDHHMISSUUUUUU:
                        val_string = dt.ToString("yyyyMMddHHmmss");
                        if (val_string.Equals("00010101000000"))
                        {
                            val_string = "00000000000000";
                        }
                        int ms = dt.Millisecond;
                        ms = ms * 1000; //convert milliseconds to microseconds
                        String uss = ms.ToString();
                        while (uss.Length < 6)
                        {
                            uss = "0" + uss;
                        }

                        val_string = val_string + uss;
                        break;
                    case XFAttr.xfformat.YYYYMMDDHHMMSS:
                        val_string = dt.ToString("yyyyMMddHHmmss");
                        if (val_string.Equals("00010101000000"))
                        {
                            val_string = "00000000000000";
                        }
                        break;
                    case XFAttr.xfformat.YYYYMMDD:
                        val_string = dt.ToString("yyyyMMdd");
                        if (val_string.Equals("00010101"))
                        {
                            val_string = "00000000";
                        }
                        break;
                    case XFAttr.xfformat.YYMMDD:
                        val_string = dt.ToString("yyMMdd");
                        if (val_string.Equals("010101"))
                        {
                            val_string = "000000";
                        }
                        break;
                    // The four-digit year is followed by the day of year padded to three digits,
                    // so day 45 becomes "045". The default date gives "0001001", which is replaced
                    // by seven zeros.
                    case XFAttr.xfformat.YYYYJJJ:
                        String s1 = dt.ToString("yyyyMMdd");
                        val_string = s1.Substring(0, 4);
                        if (dt.DayOfYear < 10)
                        {
                            val_string = val_string + "00" + dt.DayOfYear;
                        }
                        else if (dt.DayOfYear < 100)
                        {
                            val_string = val_string + "0" + dt.DayOfYear;
                        }
                        else
                        {
                            val_string = val_string + dt.DayOfYear;
                        }
                        if (val_string.Equals("0001001"))
                        {
                            val_string = "0000000";
                        }
                        break;
                    // Same as YYYYJJJ with a two-digit year. The default date gives "01001", which
                    // becomes five zeros.
                    case XFAttr.xfformat.YYJJJ:
                        String s2 = dt.ToString("yyMMdd");
                        val_string = s2.Substring(0, 2);
                        if (dt.DayOfYear < 10)
                        {
                            val_string = val_string + "00" + dt.DayOfYear;
                        }
                        else if (dt.DayOfYear < 100)
                        {
                            val_string = val_string + "0" + dt.DayOfYear;
                        }
                        else
                        {
                            val_string = val_string + dt.DayOfYear;
                        }
                        if (val_string.Equals("01001"))
                        {
                            val_string = "00000";
                        }
                        break;
                    case XFAttr.xfformat.HHMMSS:
                        val_string = dt.ToString("HHmmss");
                        break;
                    case XFAttr.xfformat.HHMM:
                        val_string = dt.ToString("HHmm");
                        break;
                    default:
                        throw new XFException("unsupported date/time format " + attr.format, "valueToWire");
                }
            }

            else if (attr.type == XFAttr.xftype.DECIMAL)
            {
                // A null decimal is sent as "0".
                if (null == v1)
                {
                    val_string = "0";
                }
                else
                {
                    val_string = v1.ToString();
                }

                if (XFAttr.xftype.BOOLEAN == attr.coerce)
                {
                    if (val_string.Equals("True"))
                    {
                        val_string = "1";
                    }
                    else
                    {
                        val_string = "0";
                    }
                }

                // With a precision, a current culture that uses ',' as decimal separator has its
                // comma changed to '.', so "12,50" goes out as "12.50" whatever the client's
                // locale.
                if (0 < attr.precision)
                {
                    CultureInfo culture = CultureInfo.CurrentCulture;
                    String lang = culture.Name;
                    String nds = culture.NumberFormat.NumberDecimalSeparator;
                    if (nds == "," && val_string.IndexOf(",") > 0)
                    {
                        val_string = val_string.Replace(",", ".");
                    }
                }

            }

            else if (XFAttr.xftype.USER == attr.type)
            {
                // USER values that are DateTime use the digit formats, but without the all-zero
                // replacement for the default date. Anything else is sent as ToString text,
                // truncated to a positive size.
                String val_type = v1.GetType().ToString();
                if (val_type.StartsWith(typeof(DateTime).ToString()) && XFAttr.xfformat.YYYYMMDDHHMMSS == attr.format)
                {
                    DateTime dt = (DateTime)v1;
                    val_string = dt.ToString("yyyyMMddHHmmss");
                }
                else if (val_type.StartsWith(typeof(DateTime).ToString()) && XFAttr.xfformat.YYYYMMDDHHMISS == attr.format)
                {
                    DateTime dt = (DateTime)v1;
                    val_string = dt.ToString("yyyyMMddHHmmss");
                }
                else if (val_type.StartsWith(typeof(DateTime).ToString()) && XFAttr.xfformat.YYYYMMDDHHMISSUUUUUU == attr.format)
                {
                    DateTime dt = (DateTime)v1;
                    val_string = dt.ToString("yyyyMMddHHmmss");
                    int ms = dt.Millisecond;
                    ms = ms * 1000; //convert milliseconds to microseconds
                    String uss = ms.ToString();
                    while (uss.Length < 6)
                    {
                        uss = "0" + uss;
                    }

                    val_string = val_string + uss;
                }
                else
                {
                    val_string = v1.ToString();
                    if (0 < attr.size && attr.size < val_string.Length)
                    {
                        val_string = v1.ToString().Substring(0, attr.size);
                    }
                }
            }

            else
            {
                throw new XFException("unexpected data type " + attr.type, "valueToWire");
            }
            return val_string;

        }

        /// <summary>
        /// OUT direction and empty lists both send the placeholder "AA1#0;". A SYSAL attribute type
        /// is changed to STRUCTURE on the attribute object passed in, so the caller sees the
        /// change. A non-empty list is encoded as an array with its first two characters, "AR",
        /// replaced by "AA".
        /// </summary>
        public static String SystemArrayListToWire(System.Collections.ArrayList param1, XFAttr attr)
        {
            String wire = "";

            if ((XFAttr.xfdir.OUT == attr.dir))
            {
                if (XFAttr.xftype.SYSAL == attr.type)
                    attr.type = XFAttr.xftype.STRUCTURE;

                wire = m_wireArrayList;
                wire = wire + "1#0;";

                return wire;
            }

            Array ar = param1.ToArray();

            if (XFAttr.xftype.SYSAL == attr.type)
                attr.type = XFAttr.xftype.STRUCTURE;

            Array tempar = ar as Array;
            if (tempar.Length == 0)
            {
                wire = m_wireArrayList;
                wire = wire + "1#0;";
                return wire;
            }
            else
            {
                wire = arrayToWire(ar, attr, false);

                wire = m_wireArrayList + wire.Substring(2);

                return wire;

            }

        }


        public static String arrayToWire(Array param1, XFAttr attr)
        {
            return arrayToWire((Object)param1, attr, true);
        }

        /// <summary>
        /// Encodes elements as "~"-separated items inside "AR[count]tag length#...;". An empty
        /// array throws. The first element alone decides whether the IStructWire path is used, and
        /// null elements are encoded as empty strings.
        /// </summary>
        private static String arrayToWire(Object param1, XFAttr attr, bool aryGrp)
        {
            Array ar = (Array)param1;

            if (0 == ar.Length)
            {
                throw new XFException("no elements in array", "arrayToWire");
            }
            Object element = ar.GetValue(0);
            if (null == element)
            {
                element = "";
            }

            if (isNewStruct(element))
            {
                return arrayToWire2(ar, attr, aryGrp);
            }

            StringBuilder wire = new StringBuilder();

            String structFmt = "";
            StructDescrip sd = null;
            for (int i = 0; i < ar.Length; i++)
            {

                element = ar.GetValue(i);
                if (null == element)
                {
                    element = "";
                }
                // One StructDescrip, built from the first element, describes every element, so all
                // elements are expected to share its type. For OUT direction, only the first
                // element is encoded and its text is repeated for every slot.
                if (XFAttr.xftype.STRUCTURE == attr.type)
                {
                    if (0 == i)
                    {
                        sd = new StructDescrip(element);
                    }
                    if (XFAttr.xfdir.OUT == attr.dir)
                    {
                        if (0 == i)
                        {
                            structFmt = structToWire(element, sd);
                        }
                        wire.Append("~" + structFmt);
                    }
                    else
                    {
                        wire.Append("~" + structToWire(element, sd));
                    }
                }
                else
                {
                    // Scalars reuse simpleTypeToWire, so OUT scalars become "0#" items.
                    wire.Append("~" + simpleTypeToWire(element, attr));
                }
            }
            if (0 < ar.Length)
            {
                wire.Append("~");
            }

            StringBuilder tc = new StringBuilder();
            // The group prefix uses IN instead of toWireType's tag for INTEGER arrays, while the
            // body keeps toWireType's tag.
            if (aryGrp)
            {
                String awt = toWireType(attr);
                if (XFAttr.xftype.INTEGER == attr.type)
                {
                    awt = m_wireInt;
                }
                tc.Append("@" + ar.Length + awt + attr.size);
                if (0 < attr.precision)
                {
                    tc.Append("!" + attr.precision);
                }
                tc.Append("%");
            }

            // Example: two IN integers 5 and 12 of size 4 with the group prefix give
            // "@2IN4%AR[2]DE10#~1#5~2#12~;". The 10 counts the characters of "~1#5~2#12~".
            tc.Append("AR[" + ar.Length + "]" + toWireType(attr) + wire.Length + "#" + wire.ToString() + ";");

            return tc.ToString();
        }

        /// <summary>
        /// Same layout as arrayToWire for elements that carry their own encoding. Structure
        /// elements go through structToWire2 instead of a StructDescrip.
        /// </summary>
        private static String arrayToWire2(Array param1, XFAttr attr, bool aryGrp)
        {
            Array ar = param1;

            if (0 == ar.Length)
            {
                throw new XFException("no elements in array", "arrayToWire");
            }

            StringBuilder wire = new StringBuilder();

            String structFmt = "";
            for (int i = 0; i < ar.Length; i++)
            {

                Object element = ar.GetValue(i);
                if (null == element)
                {
                    element = "";
                }
                if (XFAttr.xftype.STRUCTURE == attr.type)
                {
                    if (XFAttr.xfdir.OUT == attr.dir)
                    {
                        if (0 == i)
                        {
                            structFmt = structToWire2(element);
                        }
                        wire.Append("~" + structFmt);
                    }
                    else
                    {
                        wire.Append("~" + structToWire2 ( element ) );
                    }
                }
                else
                {
                    wire.Append("~" + simpleTypeToWire(element, attr));
                }
            }
            if (0 < ar.Length)
            {
                wire.Append("~");
            }

            StringBuilder tc = new StringBuilder();
            if (aryGrp)
            {
                String awt = toWireType(attr);
                if (XFAttr.xftype.INTEGER == attr.type)
                {
                    awt = m_wireInt;
                }
                tc.Append("@" + ar.Length + awt + attr.size);
                if (0 < attr.precision)
                {
                    tc.Append("!" + attr.precision);
                }
                tc.Append("%");
            }

            tc.Append("AR[" + ar.Length + "]" + toWireType(attr) + wire.Length + "#" + wire.ToString() + ";");

            return tc.ToString();
        }

        /// <summary>
        /// Always sends only the tag and the placeholder "1#0;", giving "CL1#0;" for an ARRAYLIST
        /// attribute, regardless of the list's contents.
        /// </summary>
        private static String arrayListToWire(System.Collections.ArrayList param1, XFAttr attr)
        {
            StringBuilder tc = new StringBuilder();
            String awt = toWireType(attr);
            tc.Append(awt + "1#0;");
            return tc.ToString();
        }


        /// <summary>
        /// Encodes one structure field as '^', size information, '%', tag, length, '#', value and
        /// ';'. For example, ALPHA size 10 holding "ab" gives "^10%AL2#ab;". INTEGER size 4 holding
        /// 42 gives "^IN4%DE2#42;". DECIMAL size 8 precision 2 holding 1.50 gives "^8!2%ID4#1.50;".
        /// Unlisted types use the ALPHA layout.
        /// </summary>
        public static String fieldToWire(Object field1, XFAttr attr)
        {
            String val_string = valueToWire(field1, attr);
            String fld;
            if (XFAttr.xftype.ALPHA == attr.type)
            {
                fld = "^" + attr.size + "%AL" + (val_string.Length) + "#" + val_string + ";";
            }
            else if (XFAttr.xftype.INTEGER == attr.type)
            {
                if (XFAttr.xftype.AUTOTIME == attr.coerce)
                {
                    fld = "^IN" + attr.size + "%AT" + (val_string.Length) + "#" + val_string + ";";
                }
                else
                {
                    fld = "^IN" + attr.size + "%DE" + (val_string.Length) + "#" + val_string + ";";
                }
            }
            else if (XFAttr.xftype.DECIMAL == attr.type)
            {
                if (0 < attr.precision)
                {
                    fld = "^" + attr.size + "!" + attr.precision + "%ID" + (val_string.Length) + "#" + val_string + ";";
                }
                else
                {
                    fld = "^" + attr.size + "%DE" + (val_string.Length) + "#" + val_string + ";";
                }
            }
            else if (XFAttr.xftype.DATETIME == attr.type)
            {
                fld = "^" + attr.size + "%DT" + (val_string.Length) + "#" + val_string + ";";
            }
            else if (XFAttr.xftype.ENUM == attr.type)
            {
                fld = "^" + attr.size + "%EN" + (val_string.Length) + "#" + val_string + ";";
            }

            else
            {
                fld = "^" + attr.size + "%AL" + (val_string.Length) + "#" + val_string + ";";
            }
            return fld;
        }

        /// <summary>
        /// True when the type has a public field named fieldAttributes. Such objects are then cast
        /// to IStructWire and encode and decode themselves.
        /// </summary>
        private static bool isNewStruct(Object param1)
        {
            Type dt = param1.GetType();
            FieldInfo fi1 = dt.GetField("fieldAttributes");

            if (null == fi1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dispatches between the self-encoding path and the reflection path driven by a
        /// StructDescrip.
        /// </summary>
        public static String structToWire(Object param1)
        {
            if (isNewStruct(param1))
            {
                return structToWire2(param1);
            }
            StructDescrip sd = new StructDescrip(param1);
            return structToWire(param1, sd);
        }

        /// <summary>
        /// Output is "ST[field count]struct size%length#" followed by each field and ';'. Every
        /// field starts with '^' and a final '^' closes the list. Array fields get the group
        /// prefix, nested structures recurse, and everything else goes through fieldToWire.
        /// </summary>
        private static String structToWire(Object param1, StructDescrip sd)
        {
            StringBuilder tc = new StringBuilder();
            FieldInfo[] fieldset = sd.m_finfo;
            FieldInfo fi1;
            XFAttr fattr;
            Object param2;


            for (int field = 0; field < fieldset.Length; field++)
            {
                fi1 = fieldset[field];
                fattr = sd.m_fieldAttrs[field];

                param2 = fi1.GetValue(param1);
                if (fi1.FieldType.IsArray)
                {
                    tc.Append("^" + arrayToWire(param2, fattr, true));
                }
                else if (XFAttr.xftype.STRUCTURE == fattr.type)
                {
                    tc.Append("^" + structToWire(param2));
                }
                else
                {
                    tc.Append(fieldToWire(param2, fattr));
                }

            }
            // The closing '^', together with the trailing ';', is what wireToStruct skips with its
            // final offset advance of two.
            tc.Append("^");

            return "ST[" + fieldset.Length + "]" + sd.m_structAttr.size + "%" + tc.Length + "#" + tc.ToString() + ";";
        }

        private static String structToWire2(Object param1)
        {
            // generated structs have no reflection information.
            IStructWire sw2 = (IStructWire)param1;
            return sw2.structToWire();
        }

        /// <summary>
        /// The reply offset must sit just after an "ST" tag. param1 must be an existing instance,
        /// because its runtime type decides which fields are filled. Fields are filled in
        /// reflection order, and their count must equal the count sent.
        /// </summary>
        public static void wireToStruct(SynMessage reply, ref Object param1)
        {
            if (isNewStruct(param1))
            {
                wireToStruct2(reply, ref param1);
                return;
            }
            reply.skipDelim('[');
            int nf = reply.readLong(']');
            Type dt = param1.GetType();
            // Public and non-public instance fields are both counted, so a class with extra
            // private fields fails the count check.
            FieldInfo[] fields = dt.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

            if (nf != fields.Length)
            {
                throw new XFSystemException("number of fields does not match", "wireToStruct");
            }

            reply.skipDelim('#');
            for (int i = 0; i < nf; i++)
            {
                FieldInfo fi = fields[i];
                // Steps over the field's '^'. Unless a nested structure follows, it also skips the
                // size information through the '%' so the offset lands on the value's tag.
                reply.m_offset++;
                if (!reply.isNext2((byte)'S', (byte)'T'))
                {
                    reply.skipDelim('%');
                }

                Object o = fi.GetValue(param1);
                XFAttr attr = XFAttr.getFieldCustom(fi, false);
                // DateTime fields take their attribute with the second argument true, unlike other
                // fields.
                if (fi.FieldType.Equals(typeof(DateTime)))
                {
                    attr = XFAttr.getFieldCustom(fi, true);
                }
                // The decoded value is written back with SetValue, because o is a separate copy
                // for value-type fields.
                wireToObject(reply, ref o, fi.FieldType, attr);
                fi.SetValue(param1, o);
            }
            // Skips the closing "^;" written by structToWire.
            reply.m_offset = reply.m_offset + 2;
        }

        /// <summary>
        /// Skips to after the '#', lets the object read its own fields, then skips the two closing
        /// characters, just as wireToStruct does.
        /// </summary>
        private static void wireToStruct2(SynMessage reply, ref Object param1)
        {
            // generated structs have no reflection information.
            IStructWire sw2 = (IStructWire)param1;
            reply.skipDelim('#');
            sw2.wireToStruct(reply);
            reply.m_offset = reply.m_offset + 2;
        }

        /// <summary>
        /// Reads one complete reply packet from the stream chosen by isEncrypted, checks its length
        /// and dispatches on the packet type: 'R' decodes results, 'E' and 'F' throw. Socket
        /// IOExceptions are rethrown with the method name and, for timeouts, the configured call
        /// timeout.
        /// </summary>
        private Object getMethodCallResponse(MethodInfo mi, ref Object[] arr, bool isEncrypted)
        {
            Object ro = null;

            SynMessage reply = new SynMessage();
            int needlen = 0;
            int gotlen = 0;
            int len;
            try
            {
                // With compression, the first read supplies the header whose length gives the
                // total bytes expected. Everything after the first four bytes is collected for
                // decompression, and the header stays in reply ahead of the decompressed body.
                if (m_Compression)
                {
                    Boolean chkTCmcp = true;
                    byte[] chker = new byte[4];
                    byte[] pkt = new byte[4];
                    System.IO.MemoryStream cmpData = new System.IO.MemoryStream();

                    do
                    {
                        // Each read uses a fresh buffer sized to the socket's receive buffer.
                        chker = new byte[m_client.ReceiveBufferSize];
                        if (isEncrypted)
                        {
                            len = m_sslStream.Read(chker, 0, m_client.ReceiveBufferSize);
                        }
                        else
                        {
                            len = m_client.GetStream().Read(chker, 0, m_client.ReceiveBufferSize);
                        }
                        // The first read must be at least four bytes and no longer than the
                        // declared packet. A read that also holds bytes past this packet is
                        // rejected with the expected and received lengths.
                        if (chkTCmcp)
                        {
                            chkTCmcp = false;
                            byte[] hold = new byte[4];
                            for (int j = 0; j < 3; j++)
                            {
                                hold[j] = chker[j];
                            }
                            reply.append(hold, 4);
                            needlen = reply.peekLength();
                            if (len < 4 || needlen < len)
                            {
                                XFSystemException se = new XFSystemException("packet length error", "getMethodCallResponse");
                                se.detail = "expected length=" + needlen + " received length=" + len;
                                throw se;
                            }
                            // gotlen counts header bytes too, so it is compared with the declared
                            // length that includes them.
                            gotlen += len;
                            cmpData.Write(chker, 4, len - 4);
                        }
                        else
                        {
                            // Later reads must be non-empty and fit in what remains. If 20 bytes
                            // remain, a read of 25 throws.
                            if (len <= 0 || needlen - gotlen < len)
                            {
                                XFSystemException se = new XFSystemException("packet length error", "getMethodCallResponse");
                                se.detail = "expected length=" + needlen + " received length=" + (gotlen + len);
                                throw se;
                            }
                            gotlen += len;
                            cmpData.Write(chker, 0, len);
                        }
                    }
                    while (gotlen < needlen);

                    // The collected body is decompressed and appended to reply after the header.
                    pkt = cmpData.ToArray();
                    int unValueLen = 0;
                    pkt = m_SynCmp.uncompress(pkt, ref unValueLen);
                    reply.append(pkt, unValueLen);
                }
                else
                {
                    // Without compression, chunks are appended until reply is as long as the
                    // length peeked after the first chunk.
                    do
                    {
                        byte[] bucket = new byte[m_client.ReceiveBufferSize];

                        if (isEncrypted)
                        {
                            len = m_sslStream.Read(bucket, 0, m_client.ReceiveBufferSize);
                        }
                        else
                        {
                            len = m_client.GetStream().Read(bucket, 0, m_client.ReceiveBufferSize);
                        }
                        // A zero-length read means the peer closed the connection, and the error
                        // reports how far the read got.
                        if (len <= 0)
                        {
                            XFSystemException se = new XFSystemException("packet length error", "getMethodCallResponse");
                            se.detail = "expected length=" + needlen + " received length=" + gotlen;
                            throw se;
                        }
                        reply.append(bucket, len);
                        if (0 == needlen)
                        {
                            needlen = reply.peekLength();
                        }
                        gotlen = reply.length();
                    }
                    while (gotlen < needlen);
                }
            }
            catch (System.IO.IOException ex)
            {
                // The message names the exception type and the method. The original exception is
                // kept as the inner exception.
                string exType = ex.GetType().ToString();
                String emsg = exType + " processing method \"" + mi.Name + "\"  ";

                if (ex.InnerException != null)
                {
                    int nerrorCode = 0;
                    Exception baseException = ex.InnerException.GetBaseException();
                    // The innermost exception is matched by type name. Error code 10060 gets the
                    // call timeout in seconds appended; other socket codes append the inner
                    // message.
                    if (baseException.GetType().ToString().Equals("System.Net.Sockets.SocketException"))
                    {
                        SocketException socketEx = baseException as SocketException;
                        nerrorCode = socketEx.ErrorCode;
                        if (nerrorCode == 10060)
                        {
                            emsg = emsg + " Socket timeout error: 10060, Call timeout = "
                                    + m_receiveTimeout + " seconds. ";
                        }
                        else
                        {
                            emsg = emsg + ex.InnerException.Message;
                        }
                    }
                }
                throw new System.IO.IOException(emsg, ex);
            }

            DateTime recMethodCall = DateTime.Now;
            logPacket("received method call reply packet: " + recMethodCall.ToString("dd-MMM-yyy hh:mm:ss"), reply, isEncrypted);

            // The first long is the declared packet length. Compressed replies replace it with the
            // actual length, so the following check passes for them.
            int    pktlen = reply.readLong();

            if (m_Compression)
            {
                pktlen = reply.length();
            }


            if (pktlen != reply.length())
            {
                XFSystemException se = new XFSystemException("packet length error", "getMethodCallResponse");
                se.detail = "expected length=" + pktlen + " actual length=" + reply.length();
                throw se;
            }

            // Packet types: 'R' is a normal reply, 'E' an error reply and 'F' a failure reply. Any
            // other character makes the method return null.
            char packetType = reply.readChar();
            if ('R' == packetType)
            {

                ro = getRegularResponse(ref reply, mi, ref arr);
            }
            else if ('E' == packetType)
            {
                // Error layout: text up to ':', a four-digit error number, the message up to '#',
                // detail up to '(' and the method name up to ')'.
                reply.readString(':');
                int errno = reply.readLongLength(4);
                String exmsg = reply.readString('#');
                String exdetail = reply.readString('(');
                String exmethod = reply.readString(')');
                XFException xfe = new XFException(exmsg);

                xfe.errNo = errno;
                xfe.detail = exdetail;
                xfe.method = exmethod;
                xfe.Source = exmethod;
                throw xfe;
            }
            else if ('F' == packetType)
            {
                // Failure layout: a length, ';', then that many characters split on '/'. When the
                // first field matches the fixed literal, the third is "510" and the fifth is "0",
                // the sixth field is reported as the statement, the second as the routine and the
                // fourth as the line. Every other failure gets error number 10000.
                int exlen = reply.readLong(';');
                String exfull = reply.readStringLength(exlen);
                String exmsg = exfull;
                char[] seperator = { '/' };
                String[] parsedMsg = exfull.Split(seperator);
                if ((parsedMsg[0].Equals("MAIN$XFPL")) && (parsedMsg[2].Equals("510")) && (parsedMsg[4].Equals("0")))
                {
                    if (parsedMsg.Length > 5)
                    {
                        exmsg = exfull + "  Program aborted with " + parsedMsg[5] + " statement, in routine " + parsedMsg[1] + ", at line " + parsedMsg[3];
                    }
                    XFException xfe = new XFException(exmsg);
                    throw xfe;
                }
                else
                {
                    XFException xfe = new XFException(exfull);
                    xfe.errNo = 10000;
                    throw xfe;
                }
            }

            return ro;

        }

        /// <summary>
        /// Matches the reply to the method by id, then reads the count of returned values. Each
        /// value carries a three-digit position: "000" is the return value, and "002" goes to
        /// arr[1].
        /// </summary>
        private Object getRegularResponse(ref SynMessage reply, MethodInfo mi, ref Object[] arr)
        {


            Object ro = null;

            String methodId = reply.readString(';');
            // When the id does not match, the next packet is read with the method's encryption
            // setting and its result is returned. Each non-matching packet adds one level of
            // recursion.
            if (!methodId.Equals(getMethodId(mi)))
            {
                //with SSL slave encryption there is a need for secondary get
                //returned packet. Check for encryption and call again if needed.

                Boolean slaveEncrypt = false;
                if (1 == m_Encrypt)
                {
                    XFAttr mattr = XFAttr.getMethodCustom(mi, false);
                    if (null != mattr)
                    {
                        if (mattr.encrypt)
                            slaveEncrypt = true;
                    }
                }
                else if (2 == m_Encrypt)
                {
                    slaveEncrypt = true;
                }

                ro = getMethodCallResponse(mi, ref arr, slaveEncrypt);
            }
            else
            {

                int paramCount = reply.readLong(';');

                ParameterInfo[] p1 = mi.GetParameters();
                for (int param = 0; param < paramCount; param++)
                {
                    int paramNum = reply.readLongLength(3);
                    // A position past the end of arr throws instead of writing outside the
                    // caller's array.
                    if (paramNum > arr.Length)
                    {
                        XFSystemException se = new XFSystemException("invalid parameter number", "callMethod");
                        se.detail = "paramNum=" + paramNum + " arraySize=" + arr.Length;
                        throw se;
                    }
                    if (paramNum > 0)
                    {
                        ParameterInfo pi = p1[paramNum - 1];
                        XFAttr pattr = XFAttr.getParamCustom(pi, true);
                        // The server may fill only OUT or INOUT parameters. A value for an IN
                        // parameter throws a direction mismatch.
                        if (XFAttr.xfdir.IN == pattr.dir)
                        {
                            XFException xfe = new XFException("parameter direction mismatch", "callMethod");
                            xfe.detail = "SMC has parameter as an out parameter but .net class does not for parameter #" + paramNum + " in method " + getMethodId(mi) + ".";
                            throw xfe;
                        }

                        // The current array element is the template for decoding, and the decoded
                        // value replaces it in the caller's array.
                        Object o = arr.GetValue(paramNum - 1);
                        wireToObject(reply, ref o, pi.ParameterType, pattr);
                        arr.SetValue(o, paramNum - 1);
                    }
                    else
                    {
                        // The return value is decoded against the method's return type, using the
                        // method attribute fetched with true.
                        XFAttr pattr = XFAttr.getMethodCustom(mi, true);
                        wireToObject(reply, ref ro, mi.ReturnType, pattr);
                    }

                }
            }

            return ro;

        }

        /// <summary>
        /// Reads the two-letter tag and lets wireToObject2 decode the value that follows.
        /// </summary>
        private static void wireToObject(SynMessage reply, ref Object val, Type valtype, XFAttr attr)
        {

            String two = reply.readStringLength(2);
            wireToObject2(two, reply, ref val, valtype, attr);
        }

        /// <summary>
        /// Skips the field's '^' and size information and then the "AR" tag, leaving the offset at
        /// '[' for wireToArray.
        /// </summary>
        public static void wireToFieldArray(SynMessage reply, ref Object val, XFAttr attr)
        {
            skipfieldstuff(reply);
            reply.m_offset = reply.m_offset + 2;
            wireToArray(reply, ref val, attr);
        }

        /// <summary>
        /// Fills an existing array in place. The count sent must equal the array's length, so the
        /// caller must size it beforehand. Each element is decoded as the type of the value already
        /// in that slot; a null slot decodes as a string.
        /// </summary>
        private static void wireToArray(SynMessage reply, ref Object val, XFAttr attr)
        {
            // Steps over '['.
            reply.m_offset++;
            System.Array ar;
            ar = (System.Array)val;
            int asize = reply.readLong(']');
            if (asize != ar.Length)
            {
                throw new XFException("returned array size " + asize + " does not match size of array in parameter " + ar.Length, "wireToArray");
            }

            String two = reply.readStringLength(2);
            reply.skipDelim('#');
            for (int elem = 0; elem < asize; elem++)
            {
                reply.m_offset++;
                Object o = ar.GetValue(elem);
                if (null == o)
                {
                    o = "";
                }
                wireToObject2(two, reply, ref o, o.GetType(), attr);

                try
                {
                    // For DATE and TIME arrays, a decoded DateTime is stored as is. Otherwise text
                    // whose number is 0 or less stores null, and positive digit text is parsed
                    // with the attribute's format.
                    if (attr.type == XFAttr.xftype.DATE || attr.type == XFAttr.xftype.TIME)
                    {
                        if (o is DateTime)
                        {
                            ar.SetValue(o, elem);
                        }
                        else
                        {
                            int n = Convert.ToInt32(o);

                            if (0 >= n)
                            {
                                ar.SetValue(null, elem);
                            }
                            else
                            {
                                String s = (String)o;
                                DateTime dt = (DateTime)StringToDateTime(s, attr);
                                ar.SetValue(dt, elem);
                            }
                        }
                    }
                    else
                    {
                        ar.SetValue(o, elem);
                    }
                }
                catch(Exception)
                {
                    ar.SetValue(null, elem);
                }
               
            }
            // Skips the trailing "~;" of the array body.
            reply.m_offset = reply.m_offset + 2;
        }

        /// <summary>
        /// Appends decoded elements to the ArrayList passed in, after anything it already holds.
        /// Each element's prototype type comes from the tag and attribute, because an empty list
        /// carries no element types.
        /// </summary>
        private static void wireToSynergyArrayList(SynMessage reply, ref Object val, XFAttr attr)
        {
            reply.m_offset++;
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            list = (System.Collections.ArrayList)val;
            Array ar = list.ToArray();

            int asize = reply.readLong(']');
            String two = reply.readStringLength(2);

            reply.skipDelim('#');
            for (int elem = 0; elem < asize; elem++)
            {
                reply.m_offset++;
                Object o;
                // Text tags give strings. Unless coerced, DE of size under 10 gives int and larger
                // gives Int64, so size 8 is int. IN of size under 8 gives int, so size 8 is Int64.
                // ID gives decimal.
                switch (two)
                {
                    case m_wireString:
                    case m_wireAlpha:
                        {
                            String ss = "";
                            o = ss;
                        }
                        break;
                    case m_wireDec:
                        if (attr.coerce != XFAttr.xftype.NONE)
                        {
                            o = CreateCoercedType(two, attr);
                        }
                        else if (attr.size < 10)
                        {
                            //returns 2,4 byte decimal field.
                            int si = 0;
                            o = si;
                        }
                        else
                        {
                            Int64 li = 0;
                            o = li; // returns 8 byte
                        }
                        break;
                    case m_wireImplied:
                        if (attr.coerce != XFAttr.xftype.NONE)
                        {
                            o = CreateCoercedType(two, attr);
                        }
                        else
                        {
                            decimal com = new decimal(0);
                            o = com;
                        }
                        break;
                    case m_wireInt:
                        if (attr.coerce != XFAttr.xftype.NONE)
                        {
                            o = CreateCoercedType(two, attr);
                        }
                        else if (attr.size < 8)
                        {
                            //returns 2,4 byte integer field.
                            int si = 0;
                            o = si;
                        }
                        else
                        {
                            Int64 li = 0;
                            o = li; // returns 8 byte
                        }
                        break;
                    default:
                        String str = "";
                        o = str;
                        break;
                }
                // The prototype's type drives wireToValue, which replaces o with the parsed value.
                wireToObject2(two, reply, ref o, o.GetType(), attr);
                list.Add(o);
            }
            reply.m_offset = reply.m_offset + 2;
            val = list;
        }

        /// <summary>
        /// Returns a zero value of the coerced .NET type for a numeric tag. Unlisted coercions
        /// default to int for DE or IN and to decimal for ID. Any other tag returns null.
        /// </summary>
        private static Object CreateCoercedType(String altype, XFAttr attr)
        {
            Object returnType = null;

            if ( altype.Equals(m_wireDec) || altype.Equals(m_wireInt) )
            {
                switch (attr.coerce)
                {
                    case XFAttr.xftype.INTEGER:
                        int hold0 = 0;
                        returnType = hold0;
                        break;
                    case XFAttr.xftype.DATETIME:
                         DateTime dt = new DateTime();
                         returnType = dt;
                        break;
                    case XFAttr.xftype.BOOLEAN:
                        bool hold = false;
                        returnType = hold;
                        break;
                    case XFAttr.xftype.INT:
                        int hold2 = 0;
                        returnType = hold2;
                        break;
                    case XFAttr.xftype.BYTE:
                        Byte hold3 = 0;
                        returnType = hold3;
                        break;
                    case XFAttr.xftype.LONG:
                        Int64 hold4 = 0;
                        returnType = hold4;
                        break;
                    case XFAttr.xftype.SHORT:
                        Int16 hold5 = 0;
                        returnType = hold5;
                        break;
                    case XFAttr.xftype.SBYTE:
                        SByte hold6 = 0;
                        returnType = hold6;
                        break;
                    case XFAttr.xftype.UINT:
                        UInt32 hold7 = 0;
                        returnType = hold7;
                        break;
                    case XFAttr.xftype.ULONG:
                        UInt64 hold8 = 0;
                        returnType = hold8;
                        break;
                    case XFAttr.xftype.USHORT:
                        UInt16 hold9 = 0;
                        returnType = hold9;
                        break;
                    default:
                        int hold10 = 0;
                        returnType = hold10;
                        break;
                }
            }
            else if (altype.Equals(m_wireImplied))
            {
                switch (attr.coerce)
                {
                    case XFAttr.xftype.DECIMAL:
                        decimal hold11 = new decimal(0);
                        returnType = hold11;
                        break;
                    case XFAttr.xftype.DOUBLE:
                        double hold12 = 0;
                        returnType = hold12;
                        break;
                    case XFAttr.xftype.FLOAT:
                        float hold13 = 0;
                        returnType = hold13;
                        break;
                    default:
                        decimal hold3 = new decimal(0);
                        returnType = hold3;
                        break;
                }
            }
            return returnType;
        }

        /// <summary>
        /// Reads a length, '#', then that many raw bytes, which SynArrayList parses into val. Any
        /// failure is reported as an XFException that carries the original message.
        /// </summary>
        private static void wireToArrayList(SynMessage reply, ref Object val, XFAttr attr)
        {
            try
            {
                int datalen = reply.readLong('#');
                byte[] xdata = reply.readByteArrayLength(datalen);
                SynArrayList SAL = new SynArrayList(val, xdata);
                SAL.parseData();
                reply.skipif(';');
            }
            catch (Exception ex)
            {
                throw new XFException("error parsing data into structure format; " + ex.Message, "wireToArrayList");
            }
        }

        /// <summary>
        /// Parses value text into the .NET type of the target, comparing against the cached Type
        /// objects. Unsupported types throw "parameter type mismatch".
        /// </summary>
        private static Object wireToValue(String valstr, Type valtype, XFAttr attr)
        {

            Object ret = null;

            Type holder = valtype;

            // Array and by-ref types are reduced to their element type, so a ref Int32 parameter
            // parses as an int.
            if (holder.IsArray || holder.IsByRef)
            {
                holder = holder.GetElementType();
            }


            if (m_stringType == holder)
            {
                // A lone ";" is treated as an empty string.
                if (valstr.Equals(";"))
                {
                    valstr = "";
                }
                ret = valstr;
            }
            else if (m_int32Type == holder)
            {
                ret = int.Parse(valstr);
            }
            else if (attr.type == XFAttr.xftype.ENUM)
            {
                ret = int.Parse(valstr);
            }
            else if (m_int64Type == holder)
            {
                ret = Int64.Parse(valstr);
            }
            else if (m_int16Type == holder)
            {
                ret = Int16.Parse(valstr);
            }
            else if (m_singleType == holder)
            {
                ret = Single.Parse(valstr);
            }
            else if (m_decimalType == holder)
            {
                ret = StringToDecimal(valstr);
            }
            else if (m_doubleType == holder)
            {
                ret = double.Parse(valstr);
            }
            else if (m_booleanType == holder)
            {
                ret = StringToBool(valstr);
            }
            else if (m_dateTimeType == holder)
            {
                ret = StringToDateTime(valstr, attr);
            }
            else if (m_byteType == holder)
            {
                ret = Byte.Parse(valstr);
            }
            else if (m_sbyteType == holder)
            {
                ret = SByte.Parse(valstr);
            }
            else if (m_uint16Type == holder)
            {
                ret = UInt16.Parse(valstr);
            }
            else if (m_uint32Type == holder)
            {
                ret = UInt32.Parse(valstr);
            }
            else if (m_uint64Type == holder)
            {
                ret = UInt64.Parse(valstr);
            }
            else if (holder.Name.StartsWith("Nullable"))
            {
                if (valstr.Equals("0"))
                {
                    ret = null;
                }
                else
                {
                    ret = StringToDateTime(valstr, attr);
                }
            }
            else
            {
                String ts = valtype.ToString();
                throw new XFException("parameter type mismatch " + ts, "wireToValue");
            }
            return ret;

        }

        /// <summary>
        /// Parses date or time text according to the attribute's format. Text made only of spaces
        /// and zeros returns the default DateTime. Every parse failure becomes an "Invalid
        /// Date/Time" XFException.
        /// </summary>
        public static Object StringToDateTime(String valstr, XFAttr attr)
        {

            Object ret = null;

            // en-US is passed to ParseExact so parsing of digit formats does not depend on the
            // client's locale.
            IFormatProvider cult = new System.Globalization.CultureInfo("en-US", true);

            // Check for zero length date/time cast.
            // this happens with SQL NULL dates.

            string forStrip = " 0";
            // Trimming is used only for the emptiness test, so "000000" and "   " return the
            // default DateTime while non-empty values keep their zeros.
            String strippedStr = valstr.Trim(forStrip.ToCharArray());
            if (strippedStr.Length == 0)
            {
                ret = new DateTime();  // does NOT want nullable
                return ret;
            }

            try
            {
                switch (attr.format)
                {
                    case XFAttr.xfformat.YYYYMMDD:
                        if (valstr.Equals("00000000"))
                        {
                            ret = new DateTime();
                        }
                        else
                        {
                            ret = DateTime.ParseExact(valstr, "yyyyMMdd", cult);
                        }
                        break;
                    case XFAttr.xfformat.YYMMDD:
                        if (valstr.Equals("000000"))
                        {
                            ret = new DateTime();
                        }
                        else
                        {
                            // Five digits get a leading zero so ParseExact sees six.
                            if (valstr.Length == 5)
                            {
                                valstr = "0" + valstr;
                            }
                            ret = DateTime.ParseExact(valstr, "yyMMdd", cult);
                        }
                        break;
                    case XFAttr.xfformat.YYYYJJJ:
                        if (valstr.Equals("0000000"))
                        {
                            ret = new DateTime();
                        }
                        else
                        {
                            // The day number is added to the first day of the year minus one: day
                            // 1 stays on it, and day 45 adds 44 days.
                            int yyyy = int.Parse(valstr.Substring(0, 4));
                            double day = double.Parse(valstr.Substring(4, 3));
                            DateTime interim = new DateTime(yyyy, 1, 1);
                            ret = interim.AddDays(day - 1);
                        }
                        break;
                    case XFAttr.xfformat.YYJJJ:
                        {
                            // A four-digit value is padded to five. Year prefixes up to 50 are
                            // placed in the 2000s, and 51 and above in the 1900s.
                            if (valstr.Length == 4)
                            {
                                valstr = "0" + valstr;
                            }
                            int y2p = int.Parse(valstr.Substring(0, 2));
                            if (y2p <= 50)
                            {
                                y2p = y2p + 2000;
                            }
                            else
                            {
                                y2p = y2p + 1900;
                            }
                            double dy2 = double.Parse(valstr.Substring(2, 3));
                            DateTime interim2 = new DateTime(y2p, 1, 1);
                            ret = interim2.AddDays(dy2 - 1);
                        }
                        break;
                    case XFAttr.xfformat.HHMMSS:
                        {
                            // Times are added to the default DateTime's date. "93015" is padded to
                            // "093015" and gives 9 h 30 m 15 s.
                            DateTime interim = new DateTime();
                            if (valstr.Length == 5)
                            {
                                valstr = "0" + valstr;
                            }
                            int hh = int.Parse(valstr.Substring(0, 2));
                            int mm = int.Parse(valstr.Substring(2, 2));
                            int ss = int.Parse(valstr.Substring(4, 2));
                            interim = interim.AddHours(hh);
                            interim = interim.AddMinutes(mm);
                            interim = interim.AddSeconds(ss);
                            ret = interim;
                        }
                        break;
                    case XFAttr.xfformat.HHMM:
                        {
                            DateTime interim = new DateTime();
                            // "930" is padded to "0930" and gives 9 h 30 m.
                            if (valstr.Length == 3)
                            {
                                valstr = "0" + valstr;
                            }
                            int hh = int.Parse(valstr.Substring(0, 2));
                            int mm = int.Parse(valstr.Substring(2, 2));
                            interim = interim.AddHours(hh);
                            interim = interim.AddMinutes(mm);
                            ret = interim;
                        }
                        break;
                    case XFAttr.xfformat.YYYYMMDDHHMMSS:
                    case XFAttr.xfformat.YYYYMMDDHHMISS:
                        {
                            // Fourteen digits are split by position. Impossible values such as
                            // month 13 make the DateTime constructor throw, which the catch
                            // reports.
                            int yy = int.Parse(valstr.Substring(0, 4));
                            int mm = int.Parse(valstr.Substring(4, 2));
                            int dd = int.Parse(valstr.Substring(6, 2));
                            int th = int.Parse(valstr.Substring(8, 2));
                            int tm = int.Parse(valstr.Substring(10, 2));
                            int ts = int.Parse(valstr.Substring(12, 2));
                            DateTime holder = new DateTime(yy, mm, dd, th, tm, ts);
                            ret = holder;
                        }
                        break;
                    case XFAttr.xfformat.YYYYMMDDHHMISSUUUUUU:
                        {
                            int yy = int.Parse(valstr.Substring(0, 4));
                            int mm = int.Parse(valstr.Substring(4, 2));
                            int dd = int.Parse(valstr.Substring(6, 2));
                            int th = int.Parse(valstr.Substring(8, 2));
                            int tm = int.Parse(valstr.Substring(10, 2));
                            int ts = int.Parse(valstr.Substring(12, 2));
                            // Every digit after position 14 is the microsecond part, and integer
                            // division by 1000 gives milliseconds. "007000" gives 7 ms, and
                            // "000999" gives 0.
                            int usstart = valstr.Length - 14;
                            int uss = int.Parse(valstr.Substring(14, usstart));
                            int us = uss / 1000;
                            DateTime holder = new DateTime(yy, mm, dd, th, tm, ts, us);
                            ret = holder;
                        }
                        break;
                    default:
                        throw new XFException("unsupported date/time format " + attr.format, "StringToDateTime");
                }
                return ret;
            }
            catch (Exception)
            {
                // This also replaces the unsupported-format exception thrown inside the try, so
                // callers always see the "Invalid Date/Time" message.
                throw new XFException("Invalid Date/Time: " + valstr + " does not match format: " + attr.format + " ", "StringToDateTime");
            }
        }

        /// <summary>
        /// Steps over a field's '^'. Unless a structure follows, it skips the size information
        /// through the '%', leaving the offset on the value's tag.
        /// </summary>
        private static void skipfieldstuff(SynMessage reply)
        {
            reply.m_offset++;
            if (!reply.isNext2((byte)'S', (byte)'T'))
            {
                reply.skipDelim('%');
            }
        }


        /// <summary>
        /// Reads one field in fieldToWire layout. For "^IN4%DE2#42;", it skips through '%', skips
        /// the "DE" tag, reads the length 2 and the text "42", trims trailing spaces and skips the
        /// optional ';'.
        /// </summary>
        public static String wireTostring(SynMessage reply)
        {
            skipfieldstuff(reply);

            reply.m_offset = reply.m_offset + 2;
            int strlen = reply.readLong('#');
            String strvalue = reply.readStringLength(strlen);

            String val_string = strvalue.TrimEnd(" ".ToCharArray());
            reply.skipif(';');
            return val_string;
        }

        /// <summary>
        /// Each typed reader decodes one field through wireTostring and parses it with the type's
        /// Parse. An empty value or out-of-range text, such as "300" for a byte, throws.
        /// </summary>
        public static int wireToint(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return int.Parse(strvalue);
        }

        public static uint wireTouint(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return uint.Parse(strvalue);
        }

        public static sbyte wireTosbyte(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return sbyte.Parse(strvalue);
        }

        /// <summary>
        /// Each char code becomes one byte. A char above 255 makes Convert.ToByte throw
        /// OverflowException.
        /// </summary>
        public static byte[] wireToByteArray(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            char[] aschars = strvalue.ToCharArray();
            byte[] bytes = new byte[aschars.Length];
            for (int i = 0; i < aschars.Length; i++)
            {
                bytes[i] = Convert.ToByte(aschars[i]);
            }
            return bytes;
        }

        public static byte wireTobyte(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return byte.Parse(strvalue);
        }

        public static Int64 wireTolong(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return Int64.Parse(strvalue);
        }

        public static UInt64 wireToulong(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return UInt64.Parse(strvalue);
        }

        public static Int16 wireToshort(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return Int16.Parse(strvalue);
        }

        public static UInt16 wireToushort(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return UInt16.Parse(strvalue);
        }

        public static Single wireTofloat(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return Single.Parse(strvalue);
        }

        public static double wireTodouble(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return double.Parse(strvalue);
        }

        /// <summary>
        /// Accepts '.' as decimal point even under a comma culture, and normalises a leading "0-"
        /// so "0-12.5" parses as -12.5.
        /// </summary>
        private static decimal StringToDecimal(String valstr)
        {

            CultureInfo culture = CultureInfo.CurrentCulture;
            String lang = culture.Name;
            String nds = culture.NumberFormat.NumberDecimalSeparator;
            if (nds == "," && valstr.IndexOf(".") > 0) 
            {
                // The swap happens only when the culture really formats 1.2 as "1,2".
                Decimal ntst = (Decimal)(1.2);
                String nstr = ntst.ToString();
                if (nstr.Equals("1,2"))
                {
                    valstr = valstr.Replace(".", ",");
                }
            }

            if (valstr.StartsWith("0-"))
                valstr = valstr.Substring(1);

            return Decimal.Parse(valstr);

        }

        public static decimal wireTodecimal(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return StringToDecimal(strvalue);
        }

        /// <summary>
        /// A decoded zero is returned as null, so a true zero cannot be told apart from no value.
        /// </summary>
        public static Nullable<decimal> wireTodecimalN(SynMessage reply)
        {
            Nullable<decimal> d;
            d = null;
            String strvalue = wireTostring(reply);
            decimal d2 = StringToDecimal(strvalue);
            if (d2 != (decimal)0)
            {
                d = d2;
            }
            return d;
        }

        /// <summary>
        /// Any number above 0 is true: "1" gives true and "-1" gives false. Non-numeric text throws
        /// FormatException.
        /// </summary>
        private static bool StringToBool(String valstr)
        {

            int ii = int.Parse(valstr);
            if (ii <= 0)
            {
                return false;
            }
            return true;

        }

        public static bool wireTobool(SynMessage reply)
        {
            String strvalue = wireTostring(reply);
            return StringToBool(strvalue);
        }

        public static DateTime wireToDateTime(SynMessage reply, XFAttr attr)
        {
            String strvalue = wireTostring(reply);
            return (DateTime)StringToDateTime(strvalue, attr);
        }

        /// <summary>
        /// A date whose year is 1 becomes null. TIME values are the exception: they keep a
        /// non-midnight time, so "093000" yields 9:30 rather than null.
        /// </summary>
        public static Nullable<DateTime> wireToDateTimeNull(SynMessage reply, XFAttr attr)
        {
            Nullable<DateTime> d = null;
            String strvalue = wireTostring(reply);
            DateTime d2 = (DateTime)StringToDateTime(strvalue, attr);

            if (d2.Year == 1)
            {
                if (attr.type == XFAttr.xftype.TIME)
                {
                    if (d2.Hour == 0 && d2.Minute == 0 && d2.Second == 0)
                    {
                        d = null;
                    }
                    else
                    {
                        d = new Nullable<DateTime>(d2);
                    }
                }
                else
                {
                    d = null;
                }
            }
            else
            {
                d = new Nullable<DateTime>(d2);
            }
            return d;
        }

        /// <summary>
        /// Dispatches on the tag read by the caller. Scalar tags share one path that reads a
        /// length, '#' and the text. The other tags hand off to structure, array, array-list and
        /// byte-array readers.
        /// </summary>
        private static void wireToObject2(String two, SynMessage reply, ref Object val, Type valtype, XFAttr attr)
        {


            if (m_wireAlpha == two || m_wireHandle == two || m_wireDec == two || m_wireImplied == two || m_wireString == two || m_wireEnum == two || m_wireInt == two)
            {
                // A zero length reads no text. Trailing spaces are trimmed before conversion, so
                // fixed-width padding does not reach the parsed value.
                int strlen = reply.readLong('#');
                String strvalue = "";
                if (0 < strlen)
                {
                    strvalue = reply.readStringLength(strlen);
                }
                String val_string = strvalue.TrimEnd(" ".ToCharArray());
                val = wireToValue(val_string, valtype, attr);
                reply.skipif(';');
            }
            else if (m_wireStruct == two)
            {
                wireToStruct(reply, ref val);

            }
            else if (m_wireArray == two)
            {
                wireToArray(reply, ref val, attr);

            }
            else if(m_wireArrayList == two)
            {
                wireToSynergyArrayList(reply, ref val, attr);
            }
            else if (m_wireCollection == two)
            {
                wireToArrayList(reply, ref val, attr);
            }
            else if (m_wireNull == two)
            {
                // A null value leaves val as it was.
                reply.skipDelim(';');
            }
            else if (m_binaryArray == two)
            {
                // The raw bytes replace val whatever it held before.
                int ilen = reply.readLong('#');
                val = reply.readByteArrayLength(ilen);
                reply.skipif(';');
            }
            else
            {
                throw new XFSystemException("unexpected type " + two, "wireToObject2");
            }


        }

        /// <summary>
        /// Port 0 lets the operating system choose a free port, and the bound port is read back
        /// from the listener. The address comes from dnsLookups on m_hostname.
        /// </summary>
        public int bindListenPort()
        {
            int port = 0;
            m_listener = null;
            try
            {
                dnsLookups();
                m_listener = new TcpListener(m_IP, port);
                m_listener.Start();
                port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
                if (m_log.isLevel(XFLog.LogLevel.PROTOCOL))
                {
                    m_log.writeln("bound to listening port " + port + " on host " + m_hostname);
                }
                return port;
            }
            catch
            {
                // Any failure, including name resolution, is reported as "No available ports".
                throw new XFException("No available ports", "bindListenPort");
            }
        }

        /// <summary>
        /// Both bounds must be above 1024 and min must not exceed max. Each port in the range is
        /// tried in up to five passes, one second apart, so a range of 5000 to 5002 allows at most
        /// 15 bind attempts. The first port that binds is returned.
        /// </summary>
        public int bindListenPort(int minport, int maxport)
        {
            if ((minport <= 1024) || (maxport <= 1024))
            {
                throw new XFException("Min and max port must be greater than 1024", "bindListenPort");
            }
            if (minport > maxport)
            {
                throw new XFException("Max port is less than min port", "bindListenPort");
            }
            dnsLookups();
            m_listener = null;
            for (int trycount = 1; trycount <= 5; trycount++)
            {
                for (int port = minport; port <= maxport; port++)
                {
                    try
                    {
                        m_listener = new TcpListener(m_IP, port);
                        m_listener.Start();
                        if (m_log.isLevel(XFLog.LogLevel.PROTOCOL))
                        {
                            m_log.writeln("bound to listening port " + port + " on host " + m_hostname);
                        }
                        return port;
                    }
                    catch
                    {
                        continue;
                    }
                }
                if (trycount < 5)
                {
                //wait and try again to bind to the same range
                System.Threading.Thread.Sleep(1000);
                }
            }
            throw new XFException("No available ports in range", "bindListenPort");
        }

        /// <summary>
        /// An IPv4 address adds its four bytes in reverse order. Any other address adds four
        /// spaces, so the field is always four bytes long.
        /// </summary>
        private void appendHost(ref SynMessage msg)
        {
            byte[] bytes = swap(m_IP.GetAddressBytes());
            if (4 == bytes.Length)
            {
                msg.append((Byte[])bytes, bytes.Length);
            }
            else
            {
                String nfh = "    ";
                msg.append(nfh);
            }
        }

        /// <summary>
        /// Returns a reversed copy and leaves the input unchanged: {1,2,3,4} becomes {4,3,2,1}.
        /// </summary>
        public byte[] swap(byte[] b)
        {
            int ln = b.Length;
            byte[] temp = new byte[ln];

            for (int i = 0; i < ln; i++)
            {
                temp[i] = b[ln - 1 - i];
            }

            return temp;
        }

        /// <summary>
        /// Connects the launch socket to the host, sets its options and sends the launch request. A
        /// refused connection, socket error 10061, gets a message about the port or server, and
        /// every socket error keeps its native code in errNo.
        /// </summary>
        private void requestLaunch(String host, int port, int minport, int maxport)        
        {
            m_xfplHost = host;
            int ipt;

            if (m_log.isLevel(XFLog.LogLevel.PROTOCOL))
            {
                m_log.writeln("connecting to xfServerPlus on host=" + host + " port=" + port);
            }

            m_port = port;

            try
            {
                // Text made only of digits and dots is parsed directly as an IPv4 address.
                // Anything else, including an IPv6 literal with ':', takes the name path.
                ipt = ipType(host);
                if (ipt == 0)  //the connect method "host" is IP address
                {
                    IPAddress ipa = IPAddress.Parse(host);
                    m_launch = new xfTcpClient();
                    m_launch.Connect(ipa, port);
                    m_IP = m_launch.GetIPAddress();
                    m_hostname = host;
                }
                else //"host" is not an IP address
                {
                    // A resolved IPv4 address is connected to by address. Other addresses, or no
                    // usable address, connect by name, and the peer address is then read back into
                    // m_IP.
                    m_hostname = host;
                    dnsLookups();
                    if (null != m_IP)
                    {
                        byte[] bs = m_IP.GetAddressBytes();
                        if (4 == bs.Length)
                        {
                            m_launch = new xfTcpClient();
                            m_launch.Connect(m_IP, port);
                        }
                        else
                        {
                            m_launch = new xfTcpClient(host, port);
                        }
                    }
                    else                    
                    {
                        m_launch = new xfTcpClient(host, port);
                        m_IP = m_launch.GetIPAddress();
                    }
                }
                // The launch reply read waits at most m_connectTimeout seconds.
                m_launch.ReceiveTimeout = m_connectTimeout * 1000;
            }
            
            catch (SocketException e)
            {
                String msg = e.Message;
                if (10061 == e.NativeErrorCode)
                {
                    msg = "Port number incorrect or server not started: " + e.Message;
                }
                XFException xfe =  new XFException(msg, "requestLaunch");
                xfe.detail = "socket error";
                xfe.errNo = e.NativeErrorCode;
                throw xfe;
            }

            // Linger of 4 seconds on close, Nagle off and keepalive on. acceptConnection applies
            // the same settings to inbound sockets.
            LingerOption lingerOption = new LingerOption(true, 4);
            m_launch.LingerState = lingerOption;
            m_launch.NoDelay = true;
            m_launch.GetSocket().SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
            sendLaunchRequest();
        }

        private void requestLaunch(String host, int port)
        {
            requestLaunch(host, port, 0, 0);
        }
        /// <summary>
        /// Sends the fixed-layout launch packet and parses the single reply read. On a zero status
        /// the launch socket becomes m_client. Otherwise the socket is closed and the status is
        /// turned into an XFException.
        /// </summary>
        private void sendLaunchRequest()
        {
            SynMessage launchMessage = new SynMessage();
            launchMessage.apLong(38);
            launchMessage.apLong(3);
            launchMessage.apLong(3100);
            launchMessage.apLong(0);
            launchMessage.apLong(0);
            appendHost(ref launchMessage);
            launchMessage.apLong(0);

            // The pooling flag is the only variable field besides the host bytes.
            if (m_pooling)
            {
                launchMessage.apLong(1);
            }
            else
            {
                launchMessage.apLong(0);
            }
            for (int padded = 0; padded < 5; padded++ )
            {
                launchMessage.apLong(0);
            }

            launchMessage.prefixLength();
            byte[] reply_bucket;
            int len;

            try
            {
                logPacket("sending launch request packet", launchMessage, false);

                NetworkStream nws = m_launch.GetStream();
                byte[] by1 = launchMessage.getBytes();
                nws.Write(by1, 0, by1.Length);

                reply_bucket = new byte[m_launch.ReceiveBufferSize];
                // The reply is taken from one read, so the whole reply must arrive in a single
                // read.
                len = nws.Read(reply_bucket, 0, m_launch.ReceiveBufferSize);

            }
            catch (Exception)
            {
                // A failed send or read closes the launch socket before rethrowing the original
                // exception.
                m_launch.Close();
                throw;
            }

            SynMessage launchReply = new SynMessage(reply_bucket, len);

            logPacket("received launch response packet", launchReply, false);

            int totallen = launchReply.readLong();

            // Marks the combined case described on CombinedPacket. The same SynMessage object is
            // held, so processAck continues reading where this method stops.
            if ( len == CombinedPacket && totallen == RsyndReply )
            {
                m_largePkt = true;
                m_holdMessage = launchReply;
            }

            // Two chars and a short are skipped. okptr and status are kept for error reporting,
            // and os_type selects the message table.
            launchReply.readChar ();
            launchReply.readChar ();
            launchReply.readShort ();
            int okptr = launchReply.readLong ();
            int status = launchReply.readLong();
            launchReply.readLong ();
            int os_type = launchReply.readChar ();
            // On success the endianness character is stored in the static SynArrayList.os_endian,
            // and the launch socket becomes the call socket.
            if (0 == status)
            {
                char myendian = launchReply.readChar ();
                launchReply.readChar ();
                SynArrayList.os_endian = Convert.ToInt32(myendian);
                m_client = m_launch;
                return;
            }

            m_launch.Close();
            int errval = 0;

            // An error value is read only when okptr lies inside the declared length. A nonzero
            // value gives a generic message; otherwise the message comes from the server OS table.
            if (okptr < totallen)
            {
                launchReply.m_offset = okptr;
                errval = launchReply.readLong ();
            }
            if (errval != 0)
            {
                throw new XFException("launch reply returned error " + errval);
            }
            throw new XFException(getLaunchStatusMessage(os_type, status));

        }

        /// <summary>
        /// Picks the status table by server OS code. Unknown OS codes get a generic message
        /// containing the status.
        /// </summary>
        private String getLaunchStatusMessage (int os_type, int status)
        {
            String msg = "";
            switch (os_type)
            {
                case 1:     // unix
                    msg = getUnixLaunchStatus(status);
                    break;
                case 2:     // vms
                    msg = getVMSLaunchStatus(status);
                    break;
                case 3:     // windows
                    msg = getWindowsLaunchStatus(status);
                    break;
                default:
                    msg = "Unexpected error " + status + " returned by xfServerPlus";
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Status texts differ per server OS, so the same number can mean different things in each
        /// table.
        /// </summary>
        private String getUnixLaunchStatus(int status)
        {
            String msg = "";
            switch (status)
            {
                case 1:
                    msg = "Login failed.";
                    break;
                case 2:
                    msg = "Login failed or MaxUser.";
                    break;
                case 3:
                    msg = "Could not create new process.";
                    break;
                case 6:
                    msg = "DBLDIR not set.";
                    break;
                case 7:
                    msg = "xfServerPlus license expired.";
                    break;
                case 8:
                    msg = "Incompatible client version.";
                    break;
                case 9:
                    msg = "No runtime license.";
                    break;
                case 10:
                    msg = "All runtime licenses in use.";
                    break;
                case 38:
                    msg = "xfServerPlus not supported by the running server.";
                    break;
                default:
                    msg = "Unexpected error " + status + " returned by xfServerPlus";
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Turns the dotted IPv4 form of m_IP into eight hex digits, two per octet, so an octet of
        /// 10 becomes "0A". Only a four-part dotted address fits this loop.
        /// </summary>
        public String getListeningHexIP()
        {
            String dottedIP = m_IP.ToString();
            String hexIP = "";

            int startAddr = 0;
            int endAddr = 0;
            for (int addr = 0; addr < 4; addr++)
            {
                int dot = dottedIP.IndexOf(".", startAddr);
                if (-1 != dot)
                {
                    endAddr = dot - startAddr;
                }
                else
                {
                    endAddr = dottedIP.Length - startAddr;
                }
                String ipelement = dottedIP.Substring(startAddr, endAddr);
                Int64 thenumber = Int64.Parse(ipelement);
                hexIP = hexIP + thenumber.ToString("X2");
                startAddr = dot + 1;
            }

            return hexIP;
        }

        private String getVMSLaunchStatus(int status)
        {
            String msg = "";
            switch (status)
            {
                case 1:
                    msg = "xfServerPlus not licensed.";
                    break;
                case 2:
                    msg = "xfServerPlus license count exceeded.";
                    break;
                case 6:
                    msg = "DBLDIR not set.";
                    break;
                case 7:
                    msg = "xfServerPlus license expired.";
                    break;
                case 8:
                    msg = "Incompatible client version.";
                    break;
                case 9:
                    msg = "No runtime license.";
                    break;
                case 10:
                    msg = "All runtime licenses in use.";
                    break;
                case 38:
                    msg = "xfServerPlus not supported by the running server.";
                    break;
                default:
                    msg = "Unexpected error " + status + " returned by xfServerPlus";
                    break;
            }
            return msg;
        }

        private String getWindowsLaunchStatus(int status)
        {
            String msg = "";
            switch (status)
            {
                case 1:
                    msg = "Login failed.";
                    break;
                case 2:
                    msg = "Login failed or MaxUser.";
                    break;
                case 3:
                    msg = "Login failed.";
                    break;
                case 4:
                    msg = "Could not create new process.";
                    break;
                case 5:
                    msg = "Insufficient memory on server.";
                    break;
                case 6:
                    msg = "DBLDIR not set.";
                    break;
                case 7:
                    msg = "xfServerPlus license expired.";
                    break;
                case 8:
                    msg = "Incompatible client version.";
                    break;
                case 9:
                    msg = "No runtime license.";
                    break;
                case 10:
                    msg = "All runtime licenses in use.";
                    break;
                case 38:
                    msg = "xfServerPlus not supported by the running server.";
                    break;
                case 177:
                case 178:
                case 179:
                case 180:
                case 181:
                case 182:
                case 183:
                case 184:
                case 185:
                case 186:
                case 187:
                case 188:
                case 189:
                case 190:
                case 191:
                case 192:
                case 193:
                case 194:
                case 195:
                case 196:
                case 197:
                case 198:
                case 199:
                case 200:
                    msg = "Licensing error " + status + ", see server for details.";
                    break;
                default:
                    msg = "Unexpected error " + status + " returned by xfServerPlus";
                    break;
            }
            return msg;
        }

        /// <summary>
        /// With a positive timeout, it polls Pending every 50 ms and throws once the wait exceeds
        /// the timeout. With zero or less, AcceptTcpClient blocks indefinitely. The accepted socket
        /// gets the call timeout and the same linger, no-delay and keepalive settings as the launch
        /// socket.
        /// </summary>
        private void acceptConnection(int seconds)
        {
            if (0 < seconds)
            {
                DateTime start = DateTime.Now;
                while (!m_listener.Pending())
                {
                    TimeSpan elapsed = DateTime.Now.Subtract(start);
                    if (elapsed.TotalSeconds > seconds)
                    {
                        XFException xfe = new XFException("connection timed out", "acceptConnection");
                        xfe.detail = "timed out after " + seconds + " seconds";
                        throw xfe;
                    }
                    System.Threading.Thread.Sleep(50);
                }
            }
            m_client = m_listener.AcceptTcpClient();
            m_client.ReceiveTimeout = m_receiveTimeout * 1000;
            LingerOption lingerOption = new LingerOption(true, 4);
            m_client.LingerState = lingerOption;
            m_client.NoDelay = true;
            m_client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
        }

        /// <summary>
        /// Completes the handshake. It reads the acknowledgement status, protocol version and
        /// licence flags, sends the second startup packet in clear and, when encryption is on, runs
        /// the TLS handshake. The TLS stream must exist before any encrypted call is made.
        /// </summary>
        public void processAck()
        {                       

            // m_client is still null only when the launch did not supply it; then the server's
            // inbound connection is awaited for up to m_debugTimeout seconds.
            if (null == m_client)
                acceptConnection(m_debugTimeout);

            SynMessage ackmsg = null;

            NetworkStream nws = m_client.GetStream();

            if (m_largePkt)
            {
                ackmsg = m_holdMessage;
            }
            else
            {
                try
                {

                    byte[] reply_bucket = new byte[m_client.ReceiveBufferSize];
                    int len = nws.Read(reply_bucket, 0, m_client.ReceiveBufferSize);

                    ackmsg = new SynMessage(reply_bucket, len);
                    logPacket("received acknowledgement packet", ackmsg, false);

                    // A zero-length read means the server closed the socket instead of
                    // acknowledging.
                    if (0 == len)
                    {
                        XFSystemException exno0 = new XFSystemException("Socket closed down, zero length acknowledgement packet ", "processAck");
                        throw exno0;
                    }
                }
                catch (Exception e)
                {
                    // Any read failure is rethrown as XFSystemException carrying only the original
                    // message.
                    XFSystemException exr = new XFSystemException(e.Message, "processAck");
                    throw exr;
                }
            }

            int pktlen = ackmsg.readLong ();
            int pktstat = ackmsg.readLong ();
            if (0 != pktstat)
            {
                // Under pooling, status 2 retries the launch through reCheckLicense. A successful
                // retry has already run a full processAck, so this call returns at once.
                if (m_pooling && pktstat == 2)
                {
                    reCheckLicense();
                    return;
                }

                throwAckStatusError(pktstat);
            }
            m_protocolVersion = ackmsg.readLong ();
            if (m_protocolVersion > 3)
            {
                m_clientType = "N";
            }

            // A ';' at offset 28 marks a server too old for this protocol, which stops the
            // handshake.
            ackmsg.m_offset = 28;
            char licflag = ackmsg.readChar ();
            if (';' == licflag)
            {
                m_protocolVersion = 1;
                XFException nfe = new XFException("xfServerPlus version not supported", "processAck");
                nfe.detail = "packet version is 631 or older";
                throw nfe;
            }

            // The 16-character flag string at offset 37 is read as follows: '1' in its first
            // character turns compression on, and '1' or '2' in its second sets the encryption
            // mode.
            ackmsg.m_offset = 37;
            String licstr = ackmsg.readStringLength(16);

            m_Compression = false;
            if ('1' == licstr[0])
            {
                m_Compression = true;
                m_SynCmp = new SynCompress();
            }

            m_Encrypt = 0;
            char holdEnc = licstr[1];
            switch (holdEnc)
            {
                case '1':
                    m_Encrypt = 1;
                    break;
                case '2':
                    m_Encrypt = 2;
                    break;
                default:
                    m_Encrypt = 0;
                    break;
            }

            m_client.ReceiveTimeout = m_receiveTimeout * 1000;

            // Layout: client type, "0000", m_IP as text, ";1" or ";0" for compression, spaces and
            // ';', then two fixed longs and the length prefix.
            SynMessage secondstartup = new SynMessage();
            secondstartup.append(m_clientType);
            secondstartup.append("0000");
            String host = m_IP.ToString();
            secondstartup.append(host);

            if (m_Compression)
            {
                secondstartup.append(";1");
            }
            else
            {
                secondstartup.append(";0");
            }

            secondstartup.append("              ;");
            secondstartup.apLong(4);
            secondstartup.apLong(3100);
            secondstartup.prefixLength();

            logPacket("sending second startup packet", secondstartup, false);

            byte[] bytes = secondstartup.getBytes();

            // Sent on the raw stream because TLS is not yet established.
            nws.Write(bytes, 0, bytes.Length);

            if (m_Encrypt > 0)
            {
                ProcessSSL(m_client);
            }

        }

        /// <summary>
        /// Retries the whole launch while the pooling deadline has not passed, pausing 100 ms
        /// first. Each retry that hits status 2 again recurses through processAck. Past the
        /// deadline it throws with errNo 2.
        /// </summary>
        private void reCheckLicense()
        {
            String frOps = "xfServerPlus license count exceeded";

            // Starting at 10, the first call logs and resets to 0, then every eleventh call logs
            // again.
            m_licErrCnt++;
            if (m_licErrCnt > 10)
            {
                m_licErrCnt = 0;
                if (m_log.isLevel(XFLog.LogLevel.ERROR))
                {
                    m_log.writeln(frOps);
                }
            }
            
            long NowTm = System.DateTime.Now.Ticks;
            if (NowTm < m_endPoolConTme)
            {
                System.Threading.Thread.Sleep(100);
                requestLaunch(m_xfplHost, m_port);
                processAck();
            }
            else
            {
                XFException frre = new XFException(frOps);
                frre.errNo = 2;
                throw frre;
            }
        }

        /// <summary>
        /// Wraps the socket stream in an SslStream checked by ValidateServerCertificate and
        /// authenticates against m_xfplHost. A failed handshake is logged, the socket is closed and
        /// the AuthenticationException is rethrown.
        /// </summary>
        private void ProcessSSL(TcpClient client)
        {
            m_sslStream = new SslStream(client.GetStream(), false, new
            RemoteCertificateValidationCallback(ValidateServerCertificate), null);

            try
            {
                m_sslStream.AuthenticateAsClient(m_xfplHost);

                Boolean diagNec = m_sslStream.CheckCertRevocationStatus;
                CipherAlgorithmType diagNecc = m_sslStream.CipherAlgorithm;
                int diagNeccStr = m_sslStream.CipherStrength;
                HashAlgorithmType diagaNeccStr = m_sslStream.HashAlgorithm;
                int diagaNeccStra = m_sslStream.HashStrength;
                Boolean diaga1NeccStra = m_sslStream.IsAuthenticated;
                Boolean diagaa1NeccStra = m_sslStream.IsEncrypted;
                Boolean diaaga1NeccStra = m_sslStream.IsMutuallyAuthenticated;
                Boolean diagaaaaa1NeccStra = m_sslStream.IsServer;
                Boolean diagaaaa1NeccStra = m_sslStream.IsSigned;
                ExchangeAlgorithmType diagaaa1NeccStra = m_sslStream.KeyExchangeAlgorithm;
                int diagaa1aa1NeccStra = m_sslStream.KeyExchangeStrength;
                Boolean diagag1NeccStra = m_sslStream.LeaveInnerStreamOpen;
                System.Security.Cryptography.X509Certificates.X509Certificate diagag1aNeccStra = m_sslStream.LocalCertificate;
                System.Security.Cryptography.X509Certificates.X509Certificate cert = m_sslStream.RemoteCertificate;
                System.Security.Authentication.SslProtocols diagag11NeccStra = m_sslStream.SslProtocol;
                Boolean diag2NeccStra = m_sslStream.CanRead;
                Boolean diag1aNeccStra = m_sslStream.CanWrite;
                string diagmisc = cert.GetKeyAlgorithm();
                byte[] diagmisc1 = cert.GetKeyAlgorithmParameters();
                byte[] diagmisc2 = cert.GetPublicKey();
                string diagmisc3 = cert.GetPublicKeyString();
                string diagmisc4 = cert.GetRawCertDataString();
                string diagmisc5 = cert.GetKeyAlgorithmParametersString();
                string diagmisc6 = cert.GetCertHashString();
                string diagmisc7 = cert.GetSerialNumberString();

                // Of the session properties read above, only the cipher and strength are written
                // to the log.
                if (m_log.isLevel(XFLog.LogLevel.PROTOCOL))
                {
                    m_log.writeln("Cipher = " + diagNecc.ToString());
                    m_log.writeln("Strength = " + diagNeccStr.ToString());
                }
            }

            catch (System.Security.Authentication.AuthenticationException e)
            {
            
                // An empty SynMessage makes logPacket write only the text line.
                SynMessage encryptException = new SynMessage();
                logPacket(e.Message, encryptException, false);
                if (e.InnerException != null)
                {
                    logPacket(e.InnerException.Message, encryptException, false);
                }
                logPacket("Authentication failed - closing the connection.", encryptException, false);
                client.Close();
                throw e;
            
            }

        }

        /// <summary>
        /// Any policy error, such as a name mismatch with m_xfplHost or a chain error, returns
        /// false, and AuthenticateAsClient then throws AuthenticationException.
        /// </summary>
        public static bool ValidateServerCertificate(
        object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
        {
            // Do not allow this client to communicate with unauthenticated servers.
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Closes the socket and TLS stream without sending the shutdown packet or draining.
        /// </summary>
        public void cleanup()
        {
            if (m_client != null)
            {
                m_client.Close();
            }

            if (m_sslStream != null)
            {
                m_sslStream.Close();
            }

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Acknowledgement status codes have their own table, separate from the launch tables. The
        /// status is always copied into errNo.
        /// </summary>
        private void throwAckStatusError(int status)
        {
            String msg = "";
            switch (status)
            {
                case 1:
                    msg = "xfServerPlus not licensed.";
                    break;
                case 2:
                    msg = "xfServerPlus license count exceeded.";
                    break;
                case 4:
                    msg = "xfServerPlus license expired.";
                    break;
                case 9:
                    msg = "Insufficient memory on server.";
                    break;
                case 177:
                case 178:
                case 179:
                case 180:
                case 181:
                case 182:
                case 183:
                case 184:
                case 185:
                case 186:
                case 187:
                case 188:
                case 189:
                case 190:
                case 191:
                case 192:
                case 193:
                case 194:
                case 195:
                case 196:
                case 197:
                case 198:
                case 199:
                case 200:
                    msg = "Licensing error " + status + ", see server for details.";
                    break;
                default:
                    msg = "Unexpected error " + status + " from acknowledgement.";
                    break;
            }
            XFException xfe = new XFException(msg);
            xfe.errNo = status;
            throw xfe;
        }

        /// <summary>
        /// Writes only at PROTOCOL level. A packet of length 0 logs just the text, and encrypted
        /// packets show asterisks instead of their bytes.
        /// </summary>
        private void logPacket(String what, SynMessage pkt, bool isEnc)
        {
            if (m_log.isLevel(XFLog.LogLevel.PROTOCOL))
            {
                m_log.writeln(what);
                int len = pkt.length();
                if (0 < len)
                {
                    m_log.writeln("packet length=" + len);
                    if (isEnc)
                    {
                        m_log.writeln("**********");
                    }
                    else
                    {
                        m_log.writeln(pkt.getBytes());
                    }
                }
                m_log.flush();
            }
        }

        /// <summary>
        /// The deadline is now plus m_connectTimeout at the moment of the call, for example 120
        /// seconds after it with the default.
        /// </summary>
        public void setPooling(bool ispooling)
        {
            m_pooling = ispooling;
            DateTime thisNow = DateTime.Now;
            DateTime laterTime = thisNow.AddSeconds(m_connectTimeout);
            m_endPoolConTme = laterTime.Ticks;
        }

        /// <summary>
        /// Sets both the pool timeout and the normal call timeout, so later non-lifecycle calls
        /// also use this value until setCallTimeout changes it.
        /// </summary>
        public void setPoolMethodTimeout(int pmtimeout)
        {
            m_poolMethodTimeout = pmtimeout;
            m_receiveTimeout = pmtimeout;
            if (m_log.isLevel(XFLog.LogLevel.MISC))
            {
                m_log.writeln("Pool method timeout =  " + m_receiveTimeout.ToString());
            }
        }

        /// <summary>
        /// Applies the 1800-second default to the socket at once, so m_client must already exist.
        /// </summary>
        public void setDefaultCallTimeout()
        {
            m_client.ReceiveTimeout = m_dftCallTmout * 1000;
            m_receiveTimeout = m_dftCallTmout;
            if (m_log.isLevel(XFLog.LogLevel.MISC))
            {
                m_log.writeln("Reset call timeout =  " + m_dftCallTmout.ToString());
            }
        }

        private int ipType(String host)
        {
            int hostType = 0;
            char[] chHost = host.ToCharArray();
            for (int i = 0; i < chHost.Length; i ++)
            {                
                if (chHost[i] < '0' || chHost[i] > '9')
                {
                    if (chHost[i] != '.')
                    {
                        hostType = 1;
                        break;
                    }
                }              
            }
            return hostType;
        }

        /// <summary>
        /// Picks the first address that is not IPv6 link-local. When every address is link-local,
        /// m_IP keeps its previous value, which is null on the first lookup.
        /// </summary>
        private void dnsLookups()
        {
            IPHostEntry hostEntry = Dns.GetHostEntry(m_hostname);           
            
            for (int addnum = 0; addnum < hostEntry.AddressList.Length; addnum++)
            {               
                if (!hostEntry.AddressList[addnum].IsIPv6LinkLocal)
                {
                    m_IP = hostEntry.AddressList[addnum];
                    return;
                }
            }           
        }

        /// <summary>
        /// Cached Type objects that wireToValue compares by reference to choose a parser.
        /// </summary>
        private static readonly Type m_stringType = typeof(String);
        private static readonly Type m_int32Type = typeof(Int32);
        private static readonly Type m_int64Type = typeof(Int64);
        private static readonly Type m_int16Type = typeof(Int16);
        private static readonly Type m_singleType = typeof(Single);
        private static readonly Type m_decimalType = typeof(decimal);
        private static readonly Type m_doubleType = typeof(double);
        private static readonly Type m_booleanType = typeof(Boolean);
        private static readonly Type m_dateTimeType = typeof(DateTime);
        private static readonly Type m_byteType = typeof(Byte);
        private static readonly Type m_uint16Type = typeof(UInt16);
        private static readonly Type m_uint32Type = typeof(UInt32);
        private static readonly Type m_uint64Type = typeof(UInt64);
        private static readonly Type m_sbyteType = typeof(SByte);

        private static readonly Type m_enumType = typeof(Enum); 

    }
}
