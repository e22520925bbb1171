/*
 * Exposes a set of remote routine calls and connection controls by forwarding everything to the
 * m_xfnet field. Each qr_ method boxes its arguments into an object array in declaration order and
 * calls callUserMethod with the routine name as a string. It then copies the output and in-out
 * slots back into its ref parameters and returns the routine's integer result. The connection
 * members pass their arguments straight through to m_xfnet with no checks of their own. What a
 * remote call does before any connect overload has run is therefore left to m_xfnet.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Bribevik.xfnlnet;
using Bribevik.xfnlnet.ComPlus;

namespace LanlaRio
{
    /// <summary>
    /// Summary description for BsnWeb.
    /// </summary>
    public partial class BsnWeb : IBsnWeb
    {
        #region IBsnWeb Methods

        /* Calling xfNetLink method qr_upd_syncsys */
        [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.INT, size = 1)]
        public int qr_upd_syncsys([XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 8)]string a_buffer_name, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 50)]string a_key, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 2, dir=Bribevik.xfnlnet.XFAttr.xfdir.OUTPUT)]ref string a_status)
        {
            // The array length must equal the routine's parameter count. Index order must follow
            // the attributed parameter order, since callUserMethod receives positions, not names.
            object[] parms = new object[3];
            parms[0] = a_buffer_name; 
            parms[1] = a_key; 
            // a_status is output only, but its incoming value still fills slot 2 so that the array
            // holds a slot to read the result back from.
            parms[2] = a_status; 
            // The cast to int throws InvalidCastException if callUserMethod returns anything but a
            // boxed int, including null.
            int result = (int)m_xfnet.callUserMethod("qr_upd_syncsys",ref parms);
            // parms is passed by ref, so the output is read from the array after the call. A null
            // slot gives a null a_status, and a non-string value makes the cast throw.
            a_status = (string)parms[2];
            return result;
        }

        /* Calling xfNetLink method qr_update */
        [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
        public int qr_update(Xf_authticket XF_AUTHTICKET, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)]int a_mode, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 30)]string a_option, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 1000)]string a_params, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 65535, dir=Bribevik.xfnlnet.XFAttr.xfdir.IO)]ref string a_buffer, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 255, dir=Bribevik.xfnlnet.XFAttr.xfdir.OUTPUT)]ref string a_errmsg)
        {
            // Six slots are used: the ticket at index 0, four inputs, and the two strings at
            // indexes 4 and 5 that are copied back.
            object[] parms = new object[6];
            parms[0] = XF_AUTHTICKET; 
            parms[1] = a_mode; 
            parms[2] = a_option; 
            parms[3] = a_params; 
            // a_buffer is declared IO, so its current text is sent to the routine and then
            // replaced by whatever the routine leaves in slot 4.
            parms[4] = a_buffer; 
            parms[5] = a_errmsg; 
            int result = (int)m_xfnet.callUserMethod("qr_update",ref parms);
            a_buffer = (string)parms[4];
            // a_errmsg is read back after a_buffer. If the a_buffer cast throws first, neither ref
            // parameter is updated.
            a_errmsg = (string)parms[5];
            return result;
        }

        /* Calling xfNetLink method qr_validateticket */
        [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
        public int qr_validateticket(Xf_authticket xf_authticket, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 1000, dir=Bribevik.xfnlnet.XFAttr.xfdir.OUTPUT)]ref string a_errmsg)
        {
            object[] parms = new object[2];
            parms[0] = xf_authticket; 
            parms[1] = a_errmsg; 
            // The integer result and a_errmsg are handed back as the routine sets them. Nothing
            // here interprets either value.
            int result = (int)m_xfnet.callUserMethod("qr_validateticket",ref parms);
            a_errmsg = (string)parms[1];
            return result;
        }

        /* Calling xfNetLink method qr_xi_add_extrainfo */
        [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
        public int qr_xi_add_extrainfo(Xf_authticket xf_authticket, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 3)]string a_module, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 22)]string a_refcode, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 6)]string a_code, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 6)]string a_anscode, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 1000)]string a_answer, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 1000, dir=Bribevik.xfnlnet.XFAttr.xfdir.OUTPUT)]ref string a_errmsg)
        {
            // Seven slots are used: the ticket, five inputs at indexes 1 to 5, and the error
            // message at index 6, which is the only slot copied back.
            object[] parms = new object[7];
            parms[0] = xf_authticket; 
            parms[1] = a_module; 
            parms[2] = a_refcode; 
            parms[3] = a_code; 
            parms[4] = a_anscode; 
            parms[5] = a_answer; 
            parms[6] = a_errmsg; 
            int result = (int)m_xfnet.callUserMethod("qr_xi_add_extrainfo",ref parms);
            a_errmsg = (string)parms[6];
            return result;
        }

        /* Calling xfNetLink method qr_xi_del_extrainfo */
        [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
        public int qr_xi_del_extrainfo(Xf_authticket xf_authticket, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 30)]string a_key, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 1000, dir=Bribevik.xfnlnet.XFAttr.xfdir.OUTPUT)]ref string a_errmsg)
        {
            object[] parms = new object[3];
            parms[0] = xf_authticket; 
            parms[1] = a_key; 
            parms[2] = a_errmsg; 
            int result = (int)m_xfnet.callUserMethod("qr_xi_del_extrainfo",ref parms);
            a_errmsg = (string)parms[2];
            return result;
        }

        /* Calling xfNetLink method qr_xi_upd_extrainfo */
        [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
        public int qr_xi_upd_extrainfo(Xf_authticket xf_authticket, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 31)]string a_key, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 6)]string a_anscode, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 1000)]string a_answer, [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.ALPHA, size = 1000, dir=Bribevik.xfnlnet.XFAttr.xfdir.OUTPUT)]ref string a_errmsg)
        {
            object[] parms = new object[5];
            parms[0] = xf_authticket; 
            parms[1] = a_key; 
            parms[2] = a_anscode; 
            parms[3] = a_answer; 
            parms[4] = a_errmsg; 
            int result = (int)m_xfnet.callUserMethod("qr_xi_upd_extrainfo",ref parms);
            a_errmsg = (string)parms[4];
            return result;
        }

        #endregion
        #region xfNETobject Support

        public void connect()
        {
            // With no arguments, the choice of host and port is left entirely to m_xfnet.
            m_xfnet.connect();
        }

        public void connect(string hostIP,int hostPort,int minPort,int maxPort)
        {
            // minPort and maxPort are forwarded unvalidated, so a range where minPort exceeds
            // maxPort reaches m_xfnet as given.
            m_xfnet.connect(hostIP,hostPort,minPort,maxPort);
        }

        public void connect(string hostIP,int hostPort)
        {
            m_xfnet.connect(hostIP,hostPort);
        }

        public void disconnect()
        {
            m_xfnet.disconnect();
        }

        /// <summary>
        /// Both arguments are by ref, so any values m_xfnet writes into hexip and port reach the
        /// caller.
        /// </summary>
        public void debugInit(ref string hexip,ref int port)
        {
            m_xfnet.debugInit(ref hexip,ref port);
        }

        public void debugStart()
        {
            m_xfnet.debugStart();
        }

        public System.Object getConnect()
        {
            // The connection object comes back untyped as System.Object, exactly as m_xfnet
            // returns it.
            return m_xfnet.getConnect();
        }

        public void shareConnect(System.Object connect)
        {
            // The given object is handed to m_xfnet unchanged, with no type or null check here.
            m_xfnet.shareConnect(connect);
        }

        public void setCallTimeout(System.Int32 seconds)
        {
            // seconds is forwarded as is, so zero or negative values are not rejected in this
            // class.
            m_xfnet.setCallTimeout(seconds);
        }

        public void setUserString(String userString)
        {
            // The string is stored by m_xfnet, and getUserString below asks m_xfnet for it rather
            // than keeping a copy here.
            m_xfnet.setUserString(userString);
        }

        public String getUserString()
        {
            return m_xfnet.getUserString();
        }

        /// <summary>
        /// The attribute types the Boolean result as a one-digit decimal for xfNetLink. The method
        /// itself only relays m_xfnet's answer.
        /// </summary>
        [XFAttr(type=Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 1)]
        public Boolean CanBePooled()
        {
            Boolean result = m_xfnet.CanBePooled();
            return result;
        }
        #endregion
    }
}
