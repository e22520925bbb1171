/*
 * Holds one job line record, an integer sequence number followed by seven text fields, and
 * converts it to and from the xfnlnet wire format through IStructWire. Setters raise a shared
 * change flag when a value differs. structToWire and wireToStruct work on the private fields
 * directly, in one fixed order that must match the static fieldAttributes table. The sequence
 * number is the only non-string field, so it is packed with the DPINT attribute and read back with
 * wireToint rather than wireTostring.
 */
namespace LanlaRio
{
    using System;
    using System.Text;
    using Bribevik.xfnlnet;
    
    
    /// <summary>
    /// 10046 is the sum of the eight widths in the static constructor: 3+15+5000+6+4+10+8+5000. The
    /// two 5000-wide text fields make up all but 46 of it.
    /// </summary>
    [Bribevik.xfnlnet.XFAttr(size=10046)]
    [Serializable()]
    public class Xf_doh_jobline : IStructWire
    {
        
        public static readonly XFAttr[] fieldAttributes = new XFAttr[8];
        
        /// <summary>
        /// Unlike the strings it has no initializer, so a new line starts with sequence 0.
        /// </summary>
        private System.Int32 f_Xf_djln_seq;

        private System.String f_Xf_djln_item = "";
        private System.String f_Xf_djln_desc = "";
        private System.String f_Xf_djln_loc = "";
        private System.String f_Xf_djln_uom = "";
        private System.String f_Xf_djln_qty = "";
        private System.String f_Xf_djln_vendor = "";
        private System.String f_Xf_djln_comments = "";
        /// <summary>
        /// Raised by any setter that stores a different value. No member clears it, and Clone and
        /// wireToStruct leave it alone.
        /// </summary>
        private bool m_changed = false;
        
        static Xf_doh_jobline()
        {
            // Slot 0 belongs to the integer sequence and uses the DPINT type with width 3; every
            // other slot is ALPHA.
            fieldAttributes[0] = new XFAttr(XFAttr.xftype.DPINT, 3);
            fieldAttributes[1] = new XFAttr(XFAttr.xftype.ALPHA, 15);
            // Slots 2 and 7, the description and comments, are each 5000 wide.
            fieldAttributes[2] = new XFAttr(XFAttr.xftype.ALPHA, 5000);
            fieldAttributes[3] = new XFAttr(XFAttr.xftype.ALPHA, 6);
            fieldAttributes[4] = new XFAttr(XFAttr.xftype.ALPHA, 4);
            fieldAttributes[5] = new XFAttr(XFAttr.xftype.ALPHA, 10);
            fieldAttributes[6] = new XFAttr(XFAttr.xftype.ALPHA, 8);
            fieldAttributes[7] = new XFAttr(XFAttr.xftype.ALPHA, 5000);
        }    
        
        /// <summary>
        /// Leaves the sequence at 0, the strings empty and the flag false.
        /// </summary>
        public Xf_doh_jobline()
        {
        }

        /// <summary>
        /// Xf_djln_seq
        /// </summary>
        public System.Int32 Xf_djln_seq
        {
            get
            {
                return f_Xf_djln_seq;
            }
            // An int cannot be null, so a plain inequality test decides the flag: changing 4 to 5
            // sets it, while assigning 5 again does not.
            set
            {
                if (f_Xf_djln_seq != value)
                {
                    m_changed = true;
                }
                f_Xf_djln_seq = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djln_item
        /// </summary>
        public System.String Xf_djln_item
        {
            get
            {
                return f_Xf_djln_item;
            }
            // Flags a change when the stored string is null or differs ordinally from value, then
            // stores value. A null stored value flags a change even when value is null too. The
            // remaining string setters follow the same rule.
            set
            {
                if (f_Xf_djln_item == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djln_item.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djln_item = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djln_desc
        /// </summary>
        public System.String Xf_djln_desc
        {
            get
            {
                return f_Xf_djln_desc;
            }
            set
            {
                if (f_Xf_djln_desc == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djln_desc.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djln_desc = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djln_loc
        /// </summary>
        public System.String Xf_djln_loc
        {
            get
            {
                return f_Xf_djln_loc;
            }
            set
            {
                if (f_Xf_djln_loc == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djln_loc.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djln_loc = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djln_uom
        /// </summary>
        public System.String Xf_djln_uom
        {
            get
            {
                return f_Xf_djln_uom;
            }
            set
            {
                if (f_Xf_djln_uom == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djln_uom.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djln_uom = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djln_qty
        /// </summary>
        public System.String Xf_djln_qty
        {
            get
            {
                return f_Xf_djln_qty;
            }
            set
            {
                if (f_Xf_djln_qty == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djln_qty.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djln_qty = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djln_vendor
        /// </summary>
        public System.String Xf_djln_vendor
        {
            get
            {
                return f_Xf_djln_vendor;
            }
            set
            {
                if (f_Xf_djln_vendor == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djln_vendor.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djln_vendor = value;
            }
        }
        
        
        /// <summary>
        /// Xf_djln_comments
        /// </summary>
        public System.String Xf_djln_comments
        {
            get
            {
                return f_Xf_djln_comments;
            }
            set
            {
                if (f_Xf_djln_comments == null)
                {
                    m_changed = true;
                }
                else if (!(f_Xf_djln_comments.Equals(value)))
                {
                    m_changed = true;
                }
                f_Xf_djln_comments = value;
            }
        }

        #region IStructWire Members

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>new struct object</returns>
        public Xf_doh_jobline Clone()
        {
            // Copies all eight fields into a new instance directly, so the copy starts with the
            // change flag false.
            Xf_doh_jobline obj = new Xf_doh_jobline();
            obj.f_Xf_djln_seq = f_Xf_djln_seq;
            obj.f_Xf_djln_item = f_Xf_djln_item;
            obj.f_Xf_djln_desc = f_Xf_djln_desc;
            obj.f_Xf_djln_loc = f_Xf_djln_loc;
            obj.f_Xf_djln_uom = f_Xf_djln_uom;
            obj.f_Xf_djln_qty = f_Xf_djln_qty;
            obj.f_Xf_djln_vendor = f_Xf_djln_vendor;
            obj.f_Xf_djln_comments = f_Xf_djln_comments;
            return obj;
        }

        /// <summary>
        /// Checks the sequence first and returns false at the first differing field. A null str, or
        /// a null string field on this instance, throws NullReferenceException; a null string on
        /// str alone yields false.
        /// </summary>
        public bool Equals(Xf_doh_jobline str)
        {
            bool ret = true;
            if (Xf_djln_seq != str.Xf_djln_seq)
            {
                ret = false; return ret;
            }
            if (!(Xf_djln_item.Equals(str.Xf_djln_item)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djln_desc.Equals(str.Xf_djln_desc)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djln_loc.Equals(str.Xf_djln_loc)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djln_uom.Equals(str.Xf_djln_uom)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djln_qty.Equals(str.Xf_djln_qty)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djln_vendor.Equals(str.Xf_djln_vendor)))
            {
                ret = false; return ret;
            }
            if (!(Xf_djln_comments.Equals(str.Xf_djln_comments)))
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
            // Header giving the field count 8 and the declared size 10046, matching
            // fieldAttributes and the class attribute.
            wiresb.Append("ST[8]10046%");
            StringBuilder structsb = new StringBuilder();
            // The integer goes first with its DPINT attribute, which fixes the position where
            // wireToStruct expects it.
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djln_seq, fieldAttributes[0]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djln_item, fieldAttributes[1]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djln_desc, fieldAttributes[2]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djln_loc, fieldAttributes[3]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djln_uom, fieldAttributes[4]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djln_qty, fieldAttributes[5]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djln_vendor, fieldAttributes[6]));
            structsb.Append(XFProtocol.fieldToWire(f_Xf_djln_comments, fieldAttributes[7]));
            structsb.Append("^");
            // The length prefix counts the body including the closing "^" and is placed between
            // the header and "#".
            wiresb.Append(structsb.Length + "#" + structsb.ToString() + ";");
            return wiresb.ToString();
        }

        /// <summary>
        /// wireToStruct
        /// </summary>
        /// <param name="reply">xftoxnl structure packed wire record</param>
        public void wireToStruct(SynMessage reply)
        {
            // Reads must follow the packing order: wireToint for slot 0 and wireTostring for the
            // seven text slots. Assigning the fields directly keeps the change flag untouched.
            f_Xf_djln_seq = XFProtocol.wireToint(reply);
            f_Xf_djln_item = XFProtocol.wireTostring(reply);
            f_Xf_djln_desc = XFProtocol.wireTostring(reply);
            f_Xf_djln_loc = XFProtocol.wireTostring(reply);
            f_Xf_djln_uom = XFProtocol.wireTostring(reply);
            f_Xf_djln_qty = XFProtocol.wireTostring(reply);
            f_Xf_djln_vendor = XFProtocol.wireTostring(reply);
            f_Xf_djln_comments = XFProtocol.wireTostring(reply);
        }

        /// <summary>
        /// Reports whether any setter has stored a differing value since construction.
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
