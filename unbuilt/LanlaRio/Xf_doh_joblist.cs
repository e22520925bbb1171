/*
 * Holds one job list record of seven text fields and converts it to and from the xfnlnet wire
 * format through IStructWire. Its fields and widths match the first seven of Xf_doh_jobdetail in
 * the same order, making it the shorter of the two layouts. Setters raise a shared change flag
 * when a value differs. structToWire and wireToStruct use the private fields directly in the order
 * of the static fieldAttributes table, and all three must keep that order.
 */
namespace LanlaRio
{
    using System;
    using System.Text;
    using Bribevik.xfnlnet;
    
    
    /// <summary>
    /// 152 is the sum of the seven widths 8+20+2+2+60+30+30, and it repeats in the structToWire
    /// header.
    /// </summary>
    [Bribevik.xfnlnet.XFAttr(size=152)]
    [Serializable()]
    public class Xf_doh_joblist : IStructWire
    {
        
        /// <summary>
        /// Width table shared by all instances; slot i sizes the i-th packed field.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = new XFAttr[7];
        
        /// <summary>
        /// Strings start empty, not null, so Equals and the setters see a value before anything is
        /// assigned.
        /// </summary>
        private System.String f_Xf_djl_jobnum = "";
        private System.String f_Xf_djl_order = "";
        
        private System.String f_Xf_djl_prior = "";
        
        private System.String f_Xf_djl_status = "";
        
        private System.String f_Xf_djl_address = "";
        
        private System.String f_Xf_djl_issued = "";
        
        private System.String f_Xf_djl_due = "";
        
        /// <summary>
        /// Raised by setters when a value differs. Nothing in the class clears it, and Clone and
        /// wireToStruct do not change it.
        /// </summary>
        private bool m_changed = false;
        
        /// <summary>
        /// Widths equal slots 0 to 6 of the job detail table, from the 8-wide job number to the
        /// 30-wide due field.
        /// </summary>
        static Xf_doh_joblist()
        {
            fieldAttributes[0] = new XFAttr(XFAttr.xftype.ALPHA, 8);
            fieldAttributes[1] = new XFAttr(XFAttr.xftype.ALPHA, 20);
            fieldAttributes[2] = new XFAttr(XFAttr.xftype.ALPHA, 2);
            fieldAttributes[3] = new XFAttr(XFAttr.xftype.ALPHA, 2);
            fieldAttributes[4] = new XFAttr(XFAttr.xftype.ALPHA, 60);
            fieldAttributes[5] = new XFAttr(XFAttr.xftype.ALPHA, 30);
            fieldAttributes[6] = new XFAttr(XFAttr.xftype.ALPHA, 30);
        }
        
        /// <summary>
        /// Starts with all fields empty and the flag false.
        /// </summary>
        public Xf_doh_joblist()
        {
        }
        
        /// <summary>
        /// Xf_djl_jobnum
        /// </summary>
        public System.String Xf_djl_jobnum
        {
            get
            {
                return f_Xf_djl_jobnum;
            }
            // Flags a change when the stored string is null or differs ordinally from value, then
            // always stores value. Stored "" with value "" leaves the flag false, while stored ""
            // with value null sets it. Every property here follows this rule.
            set
            {
                if (f_Xf_djl_jobnum == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djl_jobnum.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djl_jobnum = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djl_order
        /// </summary>
        public System.String Xf_djl_order
        {
            get
            {
                return f_Xf_djl_order;
            }
            set
            {
                if (f_Xf_djl_order == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djl_order.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djl_order = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djl_prior
        /// </summary>
        public System.String Xf_djl_prior
        {
            get
            {
                return f_Xf_djl_prior;
            }
            set
            {
                if (f_Xf_djl_prior == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djl_prior.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djl_prior = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djl_status
        /// </summary>
        public System.String Xf_djl_status
        {
            get
            {
                return f_Xf_djl_status;
            }
            set
            {
                if (f_Xf_djl_status == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djl_status.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djl_status = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djl_address
        /// </summary>
        public System.String Xf_djl_address
        {
            get
            {
                return f_Xf_djl_address;
            }
            set
            {
                if (f_Xf_djl_address == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djl_address.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djl_address = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djl_issued
        /// </summary>
        public System.String Xf_djl_issued
        {
            get
            {
                return f_Xf_djl_issued;
            }
            set
            {
                if (f_Xf_djl_issued == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djl_issued.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djl_issued = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djl_due
        /// </summary>
        public System.String Xf_djl_due
        {
            get
            {
                return f_Xf_djl_due;
            }
            set
            {
                if (f_Xf_djl_due == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djl_due.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djl_due = value;
            }
        }

        #region IStructWire Members

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>new struct object</returns>
        public Xf_doh_joblist Clone()
        {
            // Copies the seven string references into a new instance; the copy's flag starts false
            // regardless of the source.
            Xf_doh_joblist obj = new Xf_doh_joblist();
            obj.f_Xf_djl_jobnum = f_Xf_djl_jobnum;
            obj.f_Xf_djl_order = f_Xf_djl_order;
            obj.f_Xf_djl_prior = f_Xf_djl_prior;
            obj.f_Xf_djl_status = f_Xf_djl_status;
            obj.f_Xf_djl_address = f_Xf_djl_address;
            obj.f_Xf_djl_issued = f_Xf_djl_issued;
            obj.f_Xf_djl_due = f_Xf_djl_due;
            return obj;
        }

        /// <summary>
        /// Returns false at the first of the seven fields that differs by ordinal equality. A null
        /// str or a null field on this instance throws NullReferenceException, while a null field
        /// on str alone gives false.
        /// </summary>
        public bool Equals(Xf_doh_joblist str)
        {
            bool ret = true;
            if (!(Xf_djl_jobnum.Equals(str.Xf_djl_jobnum)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djl_order.Equals(str.Xf_djl_order)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djl_prior.Equals(str.Xf_djl_prior)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djl_status.Equals(str.Xf_djl_status)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djl_address.Equals(str.Xf_djl_address)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djl_issued.Equals(str.Xf_djl_issued)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djl_due.Equals(str.Xf_djl_due)))
            {
                ret = false; return ret;
            }
            return ret;
        }

        /// <summary>
        /// structToWire
        /// </summary>
        /// <returns>xftoxnl structure packed wire record</returns>
        public string structToWire()
        {
            StringBuilder wiresb = new StringBuilder();
            // Header with field count 7 and declared size 152.
            wiresb.Append("ST[7]152%");
            StringBuilder structsb = new StringBuilder();
            // Packing order follows the fieldAttributes slots and must match the read order in
            // wireToStruct.
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djl_jobnum, fieldAttributes[0]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djl_order, fieldAttributes[1]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djl_prior, fieldAttributes[2]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djl_status, fieldAttributes[3]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djl_address, fieldAttributes[4]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djl_issued, fieldAttributes[5]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djl_due, fieldAttributes[6]));
            // The closing "^" is appended before the length is taken, so it is counted.
            structsb.Append("^");
            // Produces "ST[7]152%" + body length + "#" + body + ";". For example, a 160-character
            // body gives a record starting "ST[7]152%160#".
            wiresb.Append(structsb.Length + "#" + structsb.ToString() + ";");
            return wiresb.ToString();
        }

        /// <summary>
        /// wireToStruct
        /// </summary>
        /// <param name="reply">xftoxnl structure packed wire record</param>
        public void wireToStruct(SynMessage reply)
        {
            // Each call takes the next value from reply, so these seven reads must stay in packing
            // order. Direct field writes skip the change flag.
            f_Xf_djl_jobnum = XFProtocol.wireTostring(reply);
            f_Xf_djl_order = XFProtocol.wireTostring(reply);
            f_Xf_djl_prior = XFProtocol.wireTostring(reply);
            f_Xf_djl_status = XFProtocol.wireTostring(reply);
            f_Xf_djl_address = XFProtocol.wireTostring(reply);
            f_Xf_djl_issued = XFProtocol.wireTostring(reply);
            f_Xf_djl_due = XFProtocol.wireTostring(reply);
        }

        /// <summary>
        /// True once any setter has replaced a value with a different one.
        /// </summary>
        public bool Changed
        {
            get
            {
                return m_changed;
            }
        }
        #endregion
    }
}
