/*
 * Holds an XFProtocol session with a reference count so that several holders can share one
 * connection. connect and debugStart set the count to 1. share releases this holder's session,
 * points it at another holder's protocol and raises that holder's count. Dispose, disconnect and
 * the finalizer decrement the count. When a count reaches zero, the registered cleanup method is
 * called remotely with errors ignored, and the protocol is shut down.
 */
using System;
using System.Reflection;

namespace Bribevik.xfnlnet
{
    class XFConnect : IDisposable
    {
        private XFProtocol m_proto;
        private int m_count;
        private MethodInfo m_cleanup;
        private object m_class;
        private MethodInfo m_mi;
        private string m_clsName;

        public XFConnect()
        {
            m_proto = new XFProtocol();
        }

        ~XFConnect()
        {
            Dispose(false);
        }

        public void connect(string host, int port)
        {
            m_proto.startup(host, port);
            lock (this) { m_count = 1; };
        }

        public void connect(string host, int port, int minport, int maxport)
        {
            m_proto.startup(host, port, minport, maxport);
            lock (this) { m_count = 1; };
        }

        /// <summary>
        /// Does nothing when newOne is this instance. Otherwise this holder's own session is
        /// released first, and the shared session is then counted on newOne.
        /// </summary>
        public XFConnect share(ref XFConnect newOne)
        {
            // if we are sharing the same "connection" ignore the request
            // this should take care of some cleanup issues.
            if (this != newOne)
            {
                this.disconnect();

                lock (newOne) { newOne.m_count++; };

                m_proto = newOne.m_proto;
            }

            return newOne;
        }

        public void disconnect()
        {
            Dispose();
        }

        /// <summary>
        /// Acts only while the count is positive, so disposing again after it has reached zero
        /// changes nothing.
        /// </summary>
        private void lodisconnect()
        {
            if (this.m_count > 0)
            {
                lock (this) { m_count--; };

                if (0 == m_count)
                {
                    if ((null != m_class) && (null != m_cleanup))
                    {
                        try
                        {
                            object[] args = new object[0];
                            // Invokes the Cleanup method that setCleanup found on the calling
                            // class's type, passing no arguments.
                            m_proto.callMethod(m_mi, ref args);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    m_proto.shutdown();
                }
            }
        }

        public XFProtocol getProtocol()
        {
            return m_proto;
        }   

        /// <summary>
        /// Binds a callback listening port, taking any free port when either bound is 0. The port
        /// and the listening address in hex come back through the ref arguments, and debugStart
        /// then waits for the acknowledgement.
        /// </summary>
        public void debugInit(ref string hexip, ref int port, int minport, int maxport)
        {
            if (minport == 0 || maxport == 0)
            {
                port = m_proto.bindListenPort();
            }
            else
            {
                port = m_proto.bindListenPort(minport, maxport);
            }

            hexip = m_proto.getListeningHexIP();
        }

        public void debugStart()
        {
            m_proto.processAck();
            lock (this) { m_count = 1; };
        }

        /// <summary>
        /// Registers the cleanup method's id with the server through xfpl_regcleanup. It keeps the
        /// calling class and its Cleanup method for the last disconnect.
        /// </summary>
        public void setCleanup(Object callingClass, MethodInfo cleanup)
        {
            m_class = callingClass;
            m_cleanup = cleanup;
            string id = m_proto.getMethodId(cleanup);
            xfpl_regcleanup(id);
            Type t = m_class.GetType();
            m_mi = t.GetMethod("Cleanup", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            m_clsName = t.Name; 
        }

        /// <summary>
        /// A remote call marshalled from its own attributes, in which the id travels as a
        /// 30-character ALPHA value.
        /// </summary>
        [XFAttr(id="XFPL_REGCLEANUP")]
        private void xfpl_regcleanup([XFAttr(type = XFAttr.xftype.ALPHA, size = 30)]String id)
        {
            object[] args = new object[1];
            args[0] = id;

            MethodInfo mi = this.GetType().GetMethod("xfpl_regcleanup", BindingFlags.NonPublic | BindingFlags.Instance);
            m_proto.callMethod(mi, ref args);
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            lock (this)
            {
                if (null != this.m_proto)
                {
                    lodisconnect();
                }
            }
        }
    }
}
