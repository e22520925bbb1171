/*
 * Represents one 174-character record made of a nested Bl_bomkey key and seventeen further text
 * and numeric fields, and converts it to and from the XFProtocol wire form. structToWire writes
 * the key first and then the fields in fieldAttributes order, and wireToStruct reads them back in
 * the same order. The attribute table, both methods and the C# field types therefore have to stay
 * aligned. Setters flag edits in m_changed for Changed, while Clone and Equals cover the key and
 * every field.
 */
using System;
using System.Text;
using System.Linq;
using Bribevik.xfnlnet;
using Bribevik.xfnlnet.xfDataSet;


namespace LanlaRio
{
    /// <summary>
    /// The size of 174 is the sum of every width in fieldAttributes: 20 for the key plus 15, 30, 7,
    /// 2, 1, 4, 1, 6, 2, 1, 20, 20, 20, 9, 3, 3 and 10. The same 174 appears in the structToWire
    /// header.
    /// </summary>
    [Serializable]
    [XFAttr(size = 174)]
    public class Xf_bom_list
       :IStructWire
    {

        /// <summary>
        /// xf-file field attributes
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = 
            new XFAttr[]
            {
                // bl_bomkey
                new XFAttr(XFAttr.xftype.STRUCTURE,    20),
                // bl_citmno
                new XFAttr(XFAttr.xftype.ALPHA,  15),
                // bl_citdes
                new XFAttr(XFAttr.xftype.ALPHA,  30),
                // bl_qtyper
                new XFAttr(XFAttr.xftype.DECIMAL,  7, 3),
                // bl_atchop
                new XFAttr(XFAttr.xftype.ALPHA,  2),
                // bl_costtp
                new XFAttr(XFAttr.xftype.ALPHA,  1),
                // bl_scrfac
                new XFAttr(XFAttr.xftype.DECIMAL,  4),
                // bl_obsflg
                new XFAttr(XFAttr.xftype.ALPHA,  1),
                // bl_effect
                new XFAttr(XFAttr.xftype.DECIMAL,  6),
                // bl_group
                new XFAttr(XFAttr.xftype.ALPHA,  2),
                // bl_type
                new XFAttr(XFAttr.xftype.ALPHA,  1),
                // bl_dim1
                new XFAttr(XFAttr.xftype.ALPHA,  20),
                // bl_dim2
                new XFAttr(XFAttr.xftype.ALPHA,  20),
                // bl_dim3
                new XFAttr(XFAttr.xftype.ALPHA,  20),
                // bl_len
                new XFAttr(XFAttr.xftype.DECIMAL,  9),
                // bl_cstctr
                new XFAttr(XFAttr.xftype.ALPHA,  3),
                // bl_glass
                new XFAttr(XFAttr.xftype.ALPHA,  3),
                // bl_ext
                new XFAttr(XFAttr.xftype.ALPHA,  10),
            };

        #region Field accessors

        /// <summary>
        /// Accessor for bl_citmno (ALPHA, 15)
        /// </summary>
        public string Bl_citmno    
        {
            get { return f_Bl_citmno; }
            // Marks the record changed when the current value is null or differs from the new one
            // by ordinal, case-sensitive comparison; assigning equal text keeps the flag as it
            // was. Every string setter below follows this same rule.
            set { 
                // This check keeps Equals from being called on null. Fields start as empty
                // strings, so the branch runs only after null has been assigned, and from then on
                // the next assignment always counts as a change.
                if (f_Bl_citmno == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_citmno.Equals(value)) 
                {
                    m_changed = true;
                }
                    // The value is stored whether or not the flag moved, so an assigned null is
                    // kept and later getters return null.
                    f_Bl_citmno = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_citdes (ALPHA, 30)
        /// </summary>
        public string Bl_citdes    
        {
            get { return f_Bl_citdes; }
            set { 
                if (f_Bl_citdes == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_citdes.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_citdes = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_qtyper (DECIMAL, 7.3)
        /// </summary>
        public decimal Bl_qtyper    
        {
            get { return f_Bl_qtyper; }
            // Uses decimal value comparison, so setting 1.000 over a stored 1.0 counts as equal
            // and does not flag a change.
            set { 
                if (f_Bl_qtyper != value) 
                {
                    m_changed = true;
                }
                    f_Bl_qtyper = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_atchop (ALPHA, 2)
        /// </summary>
        public string Bl_atchop    
        {
            get { return f_Bl_atchop; }
            set { 
                if (f_Bl_atchop == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_atchop.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_atchop = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_costtp (ALPHA, 1)
        /// </summary>
        public string Bl_costtp    
        {
            get { return f_Bl_costtp; }
            set { 
                if (f_Bl_costtp == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_costtp.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_costtp = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_scrfac (DECIMAL, 4)
        /// </summary>
        public int Bl_scrfac    
        {
            get { return f_Bl_scrfac; }
            set { 
                if (f_Bl_scrfac != value) 
                {
                    m_changed = true;
                }
                    f_Bl_scrfac = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_obsflg (ALPHA, 1)
        /// </summary>
        public string Bl_obsflg    
        {
            get { return f_Bl_obsflg; }
            set { 
                if (f_Bl_obsflg == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_obsflg.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_obsflg = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_effect (DECIMAL, 6)
        /// </summary>
        public int Bl_effect    
        {
            get { return f_Bl_effect; }
            set { 
                // Int-backed DECIMAL setters such as this one flag any numeric difference; value
                // types have no null case.
                if (f_Bl_effect != value) 
                {
                    m_changed = true;
                }
                    f_Bl_effect = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_group (ALPHA, 2)
        /// </summary>
        public string Bl_group    
        {
            get { return f_Bl_group; }
            set { 
                if (f_Bl_group == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_group.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_group = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_type (ALPHA, 1)
        /// </summary>
        public string Bl_type    
        {
            get { return f_Bl_type; }
            set { 
                if (f_Bl_type == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_type.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_type = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_dim1 (ALPHA, 20)
        /// </summary>
        public string Bl_dim1    
        {
            get { return f_Bl_dim1; }
            set { 
                if (f_Bl_dim1 == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_dim1.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_dim1 = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_dim2 (ALPHA, 20)
        /// </summary>
        public string Bl_dim2    
        {
            get { return f_Bl_dim2; }
            set { 
                if (f_Bl_dim2 == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_dim2.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_dim2 = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_dim3 (ALPHA, 20)
        /// </summary>
        public string Bl_dim3    
        {
            get { return f_Bl_dim3; }
            set { 
                if (f_Bl_dim3 == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_dim3.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_dim3 = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_len (DECIMAL, 9)
        /// </summary>
        public int Bl_len    
        {
            get { return f_Bl_len; }
            // The setter does no range check. An int holds up to 2,147,483,647, which is above the
            // nine-digit 999,999,999, but wider values are stored as given.
            set { 
                if (f_Bl_len != value) 
                {
                    m_changed = true;
                }
                    f_Bl_len = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_cstctr (ALPHA, 3)
        /// </summary>
        public string Bl_cstctr    
        {
            get { return f_Bl_cstctr; }
            set { 
                if (f_Bl_cstctr == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_cstctr.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_cstctr = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_glass (ALPHA, 3)
        /// </summary>
        public string Bl_glass    
        {
            get { return f_Bl_glass; }
            set { 
                if (f_Bl_glass == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_glass.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_glass = value; 
            }
        }

        /// <summary>
        /// Accessor for bl_ext (ALPHA, 10)
        /// </summary>
        public string Bl_ext    
        {
            get { return f_Bl_ext; }
            set { 
                if (f_Bl_ext == null) 
                {
                    m_changed = true;
                }
                else if (!f_Bl_ext.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Bl_ext = value; 
            }
        }
        #endregion

        /// <summary>
        /// The bl_bomkey group
        /// </summary>
        public Bl_bomkey Bl_bomkey = new Bl_bomkey();


        #region field variable definitions

        /// <summary>
        /// bl_citmno
        /// </summary>
        private string f_Bl_citmno = ""; //(ALPHA, 15)

        /// <summary>
        /// bl_citdes
        /// </summary>
        private string f_Bl_citdes = ""; //(ALPHA, 30)

        /// <summary>
        /// bl_qtyper
        /// </summary>
        private decimal f_Bl_qtyper;    //(DECIMAL, 7.3)

        /// <summary>
        /// bl_atchop
        /// </summary>
        private string f_Bl_atchop = ""; //(ALPHA, 2)

        /// <summary>
        /// bl_costtp
        /// </summary>
        private string f_Bl_costtp = ""; //(ALPHA, 1)

        /// <summary>
        /// bl_scrfac
        /// </summary>
        private int f_Bl_scrfac;    //(DECIMAL, 4)

        /// <summary>
        /// bl_obsflg
        /// </summary>
        private string f_Bl_obsflg = ""; //(ALPHA, 1)

        /// <summary>
        /// bl_effect
        /// </summary>
        private int f_Bl_effect;    //(DECIMAL, 6)

        /// <summary>
        /// bl_group
        /// </summary>
        private string f_Bl_group = ""; //(ALPHA, 2)

        /// <summary>
        /// bl_type
        /// </summary>
        private string f_Bl_type = ""; //(ALPHA, 1)

        /// <summary>
        /// bl_dim1
        /// </summary>
        private string f_Bl_dim1 = ""; //(ALPHA, 20)

        /// <summary>
        /// bl_dim2
        /// </summary>
        private string f_Bl_dim2 = ""; //(ALPHA, 20)

        /// <summary>
        /// bl_dim3
        /// </summary>
        private string f_Bl_dim3 = ""; //(ALPHA, 20)

        /// <summary>
        /// bl_len
        /// </summary>
        private int f_Bl_len;       //(DECIMAL, 9)

        /// <summary>
        /// bl_cstctr
        /// </summary>
        private string f_Bl_cstctr = ""; //(ALPHA, 3)

        /// <summary>
        /// bl_glass
        /// </summary>
        private string f_Bl_glass = ""; //(ALPHA, 3)

        /// <summary>
        /// bl_ext
        /// </summary>
        private string f_Bl_ext = ""; //(ALPHA, 10)
        #endregion

        /// <summary>
        /// Builds the copy by writing backing fields directly, so the copy's Changed is false
        /// whatever this record's flag is. Strings are shared references, and string instances
        /// cannot be modified.
        /// </summary>
        public Xf_bom_list Clone()
        {
            Xf_bom_list ret_val = new Xf_bom_list();
            // The key is cloned rather than shared, so editing the copy's Bl_bomkey leaves this
            // record's key untouched.
            ret_val.Bl_bomkey = this.Bl_bomkey.Clone();
            ret_val.f_Bl_citmno = f_Bl_citmno;
            ret_val.f_Bl_citdes = f_Bl_citdes;
            ret_val.f_Bl_qtyper = f_Bl_qtyper;
            ret_val.f_Bl_atchop = f_Bl_atchop;
            ret_val.f_Bl_costtp = f_Bl_costtp;
            ret_val.f_Bl_scrfac = f_Bl_scrfac;
            ret_val.f_Bl_obsflg = f_Bl_obsflg;
            ret_val.f_Bl_effect = f_Bl_effect;
            ret_val.f_Bl_group = f_Bl_group;
            ret_val.f_Bl_type = f_Bl_type;
            ret_val.f_Bl_dim1 = f_Bl_dim1;
            ret_val.f_Bl_dim2 = f_Bl_dim2;
            ret_val.f_Bl_dim3 = f_Bl_dim3;
            ret_val.f_Bl_len = f_Bl_len;
            ret_val.f_Bl_cstctr = f_Bl_cstctr;
            ret_val.f_Bl_glass = f_Bl_glass;
            ret_val.f_Bl_ext = f_Bl_ext;
            return ret_val;
        }

        /// <summary>
        /// Compares the key first and then each field in declaration order, returning false at the
        /// first mismatch. Text comparison is ordinal and case-sensitive, so "ab" differs from both
        /// "AB" and "ab ". str, both keys and this record's text fields must be non-null, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public bool Equals(Xf_bom_list str)
        {
            bool ret_val = true;

            // Key equality uses Bl_bomkey.Equals, which compares the item code and then the
            // sequence number.
            ret_val = this.Bl_bomkey.Equals(str.Bl_bomkey);
            if (!ret_val)
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_citmno.Equals(str.Bl_citmno))
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_citdes.Equals(str.Bl_citdes))
            {
                ret_val = false;
                return ret_val;
            }

            if (Bl_qtyper != str.Bl_qtyper)
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_atchop.Equals(str.Bl_atchop))
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_costtp.Equals(str.Bl_costtp))
            {
                ret_val = false;
                return ret_val;
            }

            if (Bl_scrfac != str.Bl_scrfac)
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_obsflg.Equals(str.Bl_obsflg))
            {
                ret_val = false;
                return ret_val;
            }

            if (Bl_effect != str.Bl_effect)
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_group.Equals(str.Bl_group))
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_type.Equals(str.Bl_type))
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_dim1.Equals(str.Bl_dim1))
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_dim2.Equals(str.Bl_dim2))
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_dim3.Equals(str.Bl_dim3))
            {
                ret_val = false;
                return ret_val;
            }

            if (Bl_len != str.Bl_len)
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_cstctr.Equals(str.Bl_cstctr))
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_glass.Equals(str.Bl_glass))
            {
                ret_val = false;
                return ret_val;
            }

            if (!Bl_ext.Equals(str.Bl_ext))
            {
                ret_val = false;
                return ret_val;
            }

            return ret_val;
        }

        /// <summary>
        /// Produces the header, a length, the body and a closing ";". The body is the encoded key,
        /// then the 17 remaining fields each encoded by XFProtocol.fieldToWire with its own
        /// attribute entry, then a closing caret.
        /// </summary>
        public string structToWire()
        {
            StringBuilder ret_val = new StringBuilder();
            // 18 is the number of fieldAttributes entries, counting the key as one, and 174 is the
            // total width given on the class.
            ret_val.Append("ST[18]174%");

            StringBuilder sts = new StringBuilder();
            // The key is encoded as a whole structure through XFProtocol.structToWire and is
            // preceded by a caret, unlike the plain fields, so fieldAttributes[0] is never passed
            // to fieldToWire.
            sts.Append('^' + XFProtocol.structToWire(Bl_bomkey));
            // Attribute indexes start at 1 because index 0 belongs to the key. Each index must
            // match the field written beside it, for example index 3 with Bl_qtyper's DECIMAL 7, 3
            // entry.
            sts.Append(XFProtocol.fieldToWire(f_Bl_citmno, fieldAttributes[1]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_citdes, fieldAttributes[2]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_qtyper, fieldAttributes[3]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_atchop, fieldAttributes[4]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_costtp, fieldAttributes[5]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_scrfac, fieldAttributes[6]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_obsflg, fieldAttributes[7]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_effect, fieldAttributes[8]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_group, fieldAttributes[9]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_type, fieldAttributes[10]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_dim1, fieldAttributes[11]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_dim2, fieldAttributes[12]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_dim3, fieldAttributes[13]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_len, fieldAttributes[14]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_cstctr, fieldAttributes[15]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_glass, fieldAttributes[16]));
            sts.Append(XFProtocol.fieldToWire(f_Bl_ext, fieldAttributes[17]));
            sts.Append("^");

            // The number before # is the character count of the whole body, opening and closing
            // carets included, so a 200-character body gives a result that starts
            // "ST[18]174%200#".
            ret_val.Append(sts.Length + "#" + sts.ToString() + ";");
            return ret_val.ToString();
        }

        /// <summary>
        /// Reads the record from reply with the readers called in the same sequence as structToWire
        /// writes: the key first, then the 17 fields, each read with the method matching its C#
        /// type. Reordering either method alone makes the two disagree. Backing fields are set
        /// directly, so Changed is unaffected.
        /// </summary>
        public void wireToStruct(SynMessage reply)
        {
            object obj;
            // The key goes through an object variable because the call takes it by ref. obj is not
            // assigned back to Bl_bomkey afterwards, so the key gets decoded values only through
            // the instance obj already points to.
            obj = Bl_bomkey;
            XFProtocol.wireToStruct(reply, ref obj);
            f_Bl_citmno = XFProtocol.wireTostring(reply);
            f_Bl_citdes = XFProtocol.wireTostring(reply);
            // Bl_qtyper is the only decimal field and is read with wireTodecimal; the DECIMAL
            // fields declared without a second attribute number are read with wireToint.
            f_Bl_qtyper = XFProtocol.wireTodecimal(reply);
            f_Bl_atchop = XFProtocol.wireTostring(reply);
            f_Bl_costtp = XFProtocol.wireTostring(reply);
            f_Bl_scrfac = XFProtocol.wireToint(reply);
            f_Bl_obsflg = XFProtocol.wireTostring(reply);
            f_Bl_effect = XFProtocol.wireToint(reply);
            f_Bl_group = XFProtocol.wireTostring(reply);
            f_Bl_type = XFProtocol.wireTostring(reply);
            f_Bl_dim1 = XFProtocol.wireTostring(reply);
            f_Bl_dim2 = XFProtocol.wireTostring(reply);
            f_Bl_dim3 = XFProtocol.wireTostring(reply);
            f_Bl_len = XFProtocol.wireToint(reply);
            f_Bl_cstctr = XFProtocol.wireTostring(reply);
            f_Bl_glass = XFProtocol.wireTostring(reply);
            // Bl_ext is the last value read, matching fieldAttributes[17], which is also the last
            // entry structToWire writes.
            f_Bl_ext = XFProtocol.wireTostring(reply);
        }

        /// <summary>
        /// Determine if the structure has changed
        /// </summary>
        public bool Changed
        {
            // Reflects only this record's own setters. Edits made through Bl_bomkey's setters set
            // the key's own Changed flag, not this one, and replacing the public Bl_bomkey field
            // sets neither.
            get
            {
                return m_changed;
            }
        }

        /// <summary>
        /// Starts false on every new instance, clones included, and is set true by the setters;
        /// nothing in this class sets it back to false.
        /// </summary>
        private bool m_changed;

    }
}
