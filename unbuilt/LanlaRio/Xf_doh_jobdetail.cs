/*
 * Holds one job detail record of thirteen text fields and converts it to and from the xfnlnet wire
 * format through IStructWire. Callers set values through the properties, and each setter raises a
 * shared change flag when the new value differs. structToWire packs the private fields in a fixed
 * order, using the widths in the static fieldAttributes table. wireToStruct fills the same fields
 * in that same order from a SynMessage and does not touch the flag. The field order in the static
 * constructor, structToWire and wireToStruct must stay identical, because position alone ties each
 * value to its width and slot.
 */
namespace LanlaRio
{
    using System;
    using System.Text;
    using Bribevik.xfnlnet;
    
    
    /// <summary>
    /// The declared size of 422 is the sum of the thirteen ALPHA widths set in the static
    /// constructor: 8+20+2+2+60+30+30+50+30+50+60+50+30 = 422. The same number appears in the
    /// structToWire header, so changing any width means changing both.
    /// </summary>
    [Bribevik.xfnlnet.XFAttr(size=422)]
    [Serializable()]
    public class Xf_doh_jobdetail : IStructWire
    {
        
        /// <summary>
        /// Width table shared by every instance; slot i describes the i-th field passed to
        /// fieldToWire in structToWire. Readonly fixes only the array reference, so any code that
        /// reaches this public field can still replace its elements.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = new XFAttr[13];
        
        /// <summary>
        /// Each string field starts as empty rather than null, so the setters and Equals see a
        /// non-null value until a null is assigned.
        /// </summary>
        private System.String f_Xf_djd_jobnum = "";
        
        private System.String f_Xf_djd_order = "";
        
        private System.String f_Xf_djd_prior = "";
        
        private System.String f_Xf_djd_status = "";
        
        private System.String f_Xf_djd_address = "";
        
        private System.String f_Xf_djd_issued = "";
        
        private System.String f_Xf_djd_due = "";
        
        private System.String f_Xf_djd_tenant = "";
        
        private System.String f_Xf_djd_tenantphn = "";
        
        private System.String f_Xf_djd_supv = "";
        
        private System.String f_Xf_djd_officer = "";
        
        private System.String f_Xf_djd_manager = "";
        
        private System.String f_Xf_djd_pstatus = "";
        
        /// <summary>
        /// Set by any setter whose value differs from the stored one, and read through Changed. No
        /// member of this class clears it, Clone does not copy it, and wireToStruct leaves it as it
        /// was. It therefore reports whether a setter has changed a value since construction, not
        /// since the last load.
        /// </summary>
        private bool m_changed = false;
        
        /// <summary>
        /// Runs once before the type is first used, so fieldAttributes is filled before any
        /// structToWire call reads it.
        /// </summary>
        static Xf_doh_jobdetail()
        {
            fieldAttributes[0] = new XFAttr(XFAttr.xftype.ALPHA, 8);
            fieldAttributes[1] = new XFAttr(XFAttr.xftype.ALPHA, 20);
            fieldAttributes[2] = new XFAttr(XFAttr.xftype.ALPHA, 2);
            fieldAttributes[3] = new XFAttr(XFAttr.xftype.ALPHA, 2);
            fieldAttributes[4] = new XFAttr(XFAttr.xftype.ALPHA, 60);
            fieldAttributes[5] = new XFAttr(XFAttr.xftype.ALPHA, 30);
            fieldAttributes[6] = new XFAttr(XFAttr.xftype.ALPHA, 30);
            fieldAttributes[7] = new XFAttr(XFAttr.xftype.ALPHA, 50);
            fieldAttributes[8] = new XFAttr(XFAttr.xftype.ALPHA, 30);
            fieldAttributes[9] = new XFAttr(XFAttr.xftype.ALPHA, 50);
            fieldAttributes[10] = new XFAttr(XFAttr.xftype.ALPHA, 60);
            fieldAttributes[11] = new XFAttr(XFAttr.xftype.ALPHA, 50);
            fieldAttributes[12] = new XFAttr(XFAttr.xftype.ALPHA, 30);
        }    
        
        /// <summary>
        /// Leaves every string field empty and the change flag false; values arrive through the
        /// setters or wireToStruct.
        /// </summary>
        public Xf_doh_jobdetail()
        {
        }
        
        /// <summary>
        /// Xf_djd_jobnum
        /// </summary>
        public System.String Xf_djd_jobnum
        {
            get
            {
                return f_Xf_djd_jobnum;
            }
            // Marks the record changed when the stored value is null or differs from value by
            // ordinal string equality, then stores value. For example, stored "A" with value "A"
            // leaves the flag alone. Stored "A" with value null sets it, because "A".Equals(null)
            // is false. Stored null sets it even when value is also null.
            set
            {
                if (f_Xf_djd_jobnum == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_jobnum.Equals(value)))
                {
                    m_changed = true;
                }
                // The assignment runs whether or not the flag was raised, so an equal value is
                // simply stored again.
                f_Xf_djd_jobnum = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_order
        /// </summary>
        public System.String Xf_djd_order
        {
            get
            {
                return f_Xf_djd_order;
            }
            // Same compare-then-store rule as Xf_djd_jobnum; every string property of this class
            // shares it.
            set
            {
                if (f_Xf_djd_order == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_order.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_order = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_prior
        /// </summary>
        public System.String Xf_djd_prior
        {
            get
            {
                return f_Xf_djd_prior;
            }
            set
            {
                if (f_Xf_djd_prior == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_prior.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_prior = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_status
        /// </summary>
        public System.String Xf_djd_status
        {
            get
            {
                return f_Xf_djd_status;
            }
            set
            {
                if (f_Xf_djd_status == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_status.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_status = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_address
        /// </summary>
        public System.String Xf_djd_address
        {
            get
            {
                return f_Xf_djd_address;
            }
            set
            {
                if (f_Xf_djd_address == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_address.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_address = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_issued
        /// </summary>
        public System.String Xf_djd_issued
        {
            get
            {
                return f_Xf_djd_issued;
            }
            set
            {
                if (f_Xf_djd_issued == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_issued.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_issued = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_due
        /// </summary>
        public System.String Xf_djd_due
        {
            get
            {
                return f_Xf_djd_due;
            }
            set
            {
                if (f_Xf_djd_due == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_due.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_due = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_tenant
        /// </summary>
        public System.String Xf_djd_tenant
        {
            get
            {
                return f_Xf_djd_tenant;
            }
            set
            {
                if (f_Xf_djd_tenant == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_tenant.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_tenant = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_tenantphn
        /// </summary>
        public System.String Xf_djd_tenantphn
        {
            get
            {
                return f_Xf_djd_tenantphn;
            }
            set
            {
                if (f_Xf_djd_tenantphn == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_tenantphn.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_tenantphn = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_supv
        /// </summary>
        public System.String Xf_djd_supv
        {
            get
            {
                return f_Xf_djd_supv;
            }
            set
            {
                if (f_Xf_djd_supv == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_supv.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_supv = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_officer
        /// </summary>
        public System.String Xf_djd_officer
        {
            get
            {
                return f_Xf_djd_officer;
            }
            set
            {
                if (f_Xf_djd_officer == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_officer.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_officer = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_manager
        /// </summary>
        public System.String Xf_djd_manager
        {
            get
            {
                return f_Xf_djd_manager;
            }
            set
            {
                if (f_Xf_djd_manager == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_manager.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_manager = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djd_pstatus
        /// </summary>
        public System.String Xf_djd_pstatus
        {
            get
            {
                return f_Xf_djd_pstatus;
            }
            set
            {
                if (f_Xf_djd_pstatus == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djd_pstatus.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djd_pstatus = value;
            }
        }

        #region IStructWire Members

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>new object</returns>
        public Xf_doh_jobdetail Clone()
        {
            // Copies the thirteen string references into a fresh instance by writing the private
            // fields directly, so the copy's change flag stays false whatever the source's flag
            // holds. Sharing the references needs no deep copy because .NET strings are immutable.
            Xf_doh_jobdetail obj = new Xf_doh_jobdetail();
            obj.f_Xf_djd_jobnum = f_Xf_djd_jobnum;
            obj.f_Xf_djd_order = f_Xf_djd_order;
            obj.f_Xf_djd_prior = f_Xf_djd_prior;
            obj.f_Xf_djd_status = f_Xf_djd_status;
            obj.f_Xf_djd_address = f_Xf_djd_address;
            obj.f_Xf_djd_issued = f_Xf_djd_issued;
            obj.f_Xf_djd_due = f_Xf_djd_due;
            obj.f_Xf_djd_tenant = f_Xf_djd_tenant;
            obj.f_Xf_djd_tenantphn = f_Xf_djd_tenantphn;
            obj.f_Xf_djd_supv = f_Xf_djd_supv;
            obj.f_Xf_djd_officer = f_Xf_djd_officer;
            obj.f_Xf_djd_manager = f_Xf_djd_manager;
            obj.f_Xf_djd_pstatus = f_Xf_djd_pstatus;
            return obj;
        }

        /// <summary>
        /// Compares field by field in declaration order, returning false at the first mismatch and
        /// true only when all thirteen match by ordinal equality. A null str throws
        /// NullReferenceException, as does a null field on this instance; a null field on str alone
        /// just yields false. As an overload, it is not called by code that goes through
        /// object.Equals, such as dictionary lookups.
        /// </summary>
        public bool Equals(Xf_doh_jobdetail str)
        {
            bool ret = true;
            if (!(Xf_djd_jobnum.Equals(str.Xf_djd_jobnum)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_order.Equals(str.Xf_djd_order)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_prior.Equals(str.Xf_djd_prior)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_status.Equals(str.Xf_djd_status)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_address.Equals(str.Xf_djd_address)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_issued.Equals(str.Xf_djd_issued)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_due.Equals(str.Xf_djd_due)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_tenant.Equals(str.Xf_djd_tenant)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_tenantphn.Equals(str.Xf_djd_tenantphn)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_supv.Equals(str.Xf_djd_supv)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_officer.Equals(str.Xf_djd_officer)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_manager.Equals(str.Xf_djd_manager)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djd_pstatus.Equals(str.Xf_djd_pstatus)))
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
            // Header naming a structure of 13 fields with a declared size of 422, the same count
            // and size as fieldAttributes and the class attribute.
            wiresb.Append("ST[13]422%");
            StringBuilder structsb = new StringBuilder();
            // Fields are packed in the order of their slots in fieldAttributes, and wireToStruct
            // reads them back in this same order.
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_jobnum, fieldAttributes[0]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_order, fieldAttributes[1]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_prior, fieldAttributes[2]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_status, fieldAttributes[3]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_address, fieldAttributes[4]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_issued, fieldAttributes[5]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_due, fieldAttributes[6]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_tenant, fieldAttributes[7]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_tenantphn, fieldAttributes[8]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_supv, fieldAttributes[9]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_officer, fieldAttributes[10]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_manager, fieldAttributes[11]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djd_pstatus, fieldAttributes[12]));
            // A trailing "^" closes the packed fields and is counted in the length written below.
            structsb.Append("^");
            // The body length is measured after the "^" is added, giving "ST[13]422%" + length +
            // "#" + body + ";". For example, a 430-character body including the "^" yields a
            // record that begins "ST[13]422%430#" and ends with ";".
            wiresb.Append(structsb.Length + "#" + structsb.ToString() + ";");
            return wiresb.ToString();
        }

        /// <summary>
        /// wireToStruct
        /// </summary>
        /// <param name="reply">xftoxnl structure packed wire record</param>
        public void wireToStruct(SynMessage reply)
        {
            // Each wireTostring call takes the next value from reply, so the assignment order must
            // match the packing order in structToWire. Fields are written directly rather than
            // through the setters, so loading a record does not raise the change flag.
            f_Xf_djd_jobnum = XFProtocol.wireTostring(reply);
            f_Xf_djd_order = XFProtocol.wireTostring(reply);
            f_Xf_djd_prior = XFProtocol.wireTostring(reply);
            f_Xf_djd_status = XFProtocol.wireTostring(reply);
            f_Xf_djd_address = XFProtocol.wireTostring(reply);
            f_Xf_djd_issued = XFProtocol.wireTostring(reply);
            f_Xf_djd_due = XFProtocol.wireTostring(reply);
            f_Xf_djd_tenant = XFProtocol.wireTostring(reply);
            f_Xf_djd_tenantphn = XFProtocol.wireTostring(reply);
            f_Xf_djd_supv = XFProtocol.wireTostring(reply);
            f_Xf_djd_officer = XFProtocol.wireTostring(reply);
            f_Xf_djd_manager = XFProtocol.wireTostring(reply);
            f_Xf_djd_pstatus = XFProtocol.wireTostring(reply);
        }

        /// <summary>
        /// True once any setter has stored a value that differed from the previous one; see
        /// m_changed for what leaves it untouched.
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
