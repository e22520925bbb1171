/*
 * Holds one fixed-layout record of ten fields and moves it to and from the XF wire format from
 * Bribevik.xfnlnet. Callers set values through the properties. Each setter raises a shared change
 * flag when the new value differs from the old one. structToWire encodes the fields in the order
 * and sizes given by fieldAttributes, and wireToStruct decodes a reply by reading that same
 * sequence back. Clone and Equals work on the same ten fields, and Changed lets callers see
 * whether a setter has altered anything on this object.
 */
using System;
using System.Text;
using Bribevik.xfnlnet;

namespace LanlaRio
{
    // Prtslnb structure
    [Serializable]
    [XFAttr(size = 350)]
    public class Prtslnb : IStructWire
    {
        // Structure field attributes
        public static readonly XFAttr[] fieldAttributes = {
            new XFAttr(  XFAttr.xftype.ALPHA, 1 ),            //Tslb_type, type=ALPHA, size=1
            new XFAttr(  XFAttr.xftype.ALPHA, 8 ),            //Tslb_sheet_id, type=ALPHA, size=8
            new XFAttr(  XFAttr.xftype.DECIMAL, 3 ),          //Tslb_line_seq, type=DECIMAL, size=3
            new XFAttr(  XFAttr.xftype.DECIMAL, 3 ),          //Tslb_seq, type=DECIMAL, size=3
            new XFAttr(  XFAttr.xftype.ALPHA, 15 ),           //Rd189b_001, type=ALPHA, size=15
            new XFAttr(  XFAttr.xftype.ALPHA, 100 ),          //Tslb_spec, type=ALPHA, size=100
            new XFAttr(  XFAttr.xftype.ALPHA, 3 ),            //Tslb_aud_init, type=ALPHA, size=3
            new XFAttr( XFAttr.xftype.DATE, XFAttr.xftype.DATETIME, XFAttr.xfformat.YYYYJJJ, 7), //Tslb_aud_date, type=DATE, size=7
            new XFAttr(  XFAttr.xftype.DECIMAL, 6 ),          //Tslb_aud_time, type=DECIMAL, size=6
            new XFAttr(  XFAttr.xftype.ALPHA, 204 ),          //Rd189b_002, type=ALPHA, size=204
        };

        // Fields
        private string      f_Tslb_type = "";
        /// <summary>
        /// The declaration order here differs from the wire order. Only the index into
        /// fieldAttributes used in structToWire, and the read order in wireToStruct, decide the
        /// encoding. So Tslb_sheet_id (index 1) still goes on the wire before Tslb_line_seq (index
        /// 2).
        /// </summary>
        private Int32       f_Tslb_line_seq = 0;
        private Int32       f_Tslb_seq = 0;
        private string      f_Tslb_sheet_id = "";
        private string      f_Rd189b_001 = "";
        private string      f_Tslb_spec = "";
        private string      f_Tslb_aud_init = "";
        /// <summary>
        /// Holds DateTime's default value (January 1 of year 1) until a setter or wireToStruct
        /// replaces it.
        /// </summary>
        private DateTime    f_Tslb_aud_date = new DateTime();
        private Int32       f_Tslb_aud_time = 0;
        private string      f_Rd189b_002 = "";

        //Tslb_type
        public string Tslb_type
        {
            get { return f_Tslb_type; }
            set 
            {
                // A null backing field always counts as a change, even when the new value is also
                // null. Otherwise string Equals decides: assigning "A" over "A" leaves the flag
                // alone, while replacing "A" with "B" or with null sets it.
                if (f_Tslb_type == null)
                    m_changed = true;
                else if ( f_Tslb_type.Equals(value) != true)
                    m_changed = true;
                f_Tslb_type = value; 
            }
        }

        //Tslb_sheet_id
        public string Tslb_sheet_id
        {
            get { return f_Tslb_sheet_id; }
            set 
            {
                if (f_Tslb_sheet_id == null)
                    m_changed = true;
                else if ( f_Tslb_sheet_id.Equals(value) != true)
                    m_changed = true;
                f_Tslb_sheet_id = value; 
            }
        }

        //Tslb_line_seq
        public Int32 Tslb_line_seq
        {
            get { return f_Tslb_line_seq; }
            set 
            {
                // Value types compare directly, so setting 5 over 5 leaves Changed as it was, and
                // setting 6 over 5 sets it.
                if ( f_Tslb_line_seq != value)
                    m_changed = true;
                f_Tslb_line_seq = value; 
            }
        }

        //Tslb_seq
        public Int32 Tslb_seq
        {
            get { return f_Tslb_seq; }
            set 
            {
                if ( f_Tslb_seq != value)
                    m_changed = true;
                f_Tslb_seq = value; 
            }
        }

        //Rd189b_001
        public string Rd189b_001
        {
            get { return f_Rd189b_001; }
            set 
            {
                if (f_Rd189b_001 == null)
                    m_changed = true;
                else if ( f_Rd189b_001.Equals(value) != true)
                    m_changed = true;
                f_Rd189b_001 = value; 
            }
        }

        //Tslb_spec
        public string Tslb_spec
        {
            get { return f_Tslb_spec; }
            set 
            {
                if (f_Tslb_spec == null)
                    m_changed = true;
                else if ( f_Tslb_spec.Equals(value) != true)
                    m_changed = true;
                f_Tslb_spec = value; 
            }
        }

        //Tslb_aud_init
        public string Tslb_aud_init
        {
            get { return f_Tslb_aud_init; }
            set 
            {
                if (f_Tslb_aud_init == null)
                    m_changed = true;
                else if ( f_Tslb_aud_init.Equals(value) != true)
                    m_changed = true;
                f_Tslb_aud_init = value; 
            }
        }

        //Tslb_aud_date
        public DateTime Tslb_aud_date
        {
            get { return f_Tslb_aud_date; }
            set 
            {
                // DateTime inequality compares ticks, so the same calendar day with a different
                // time of day still counts as a change.
                if ( f_Tslb_aud_date != value)
                    m_changed = true;
                f_Tslb_aud_date = value; 
            }
        }

        //Tslb_aud_time
        public Int32 Tslb_aud_time
        {
            get { return f_Tslb_aud_time; }
            set 
            {
                if ( f_Tslb_aud_time != value)
                    m_changed = true;
                f_Tslb_aud_time = value; 
            }
        }

        //Rd189b_002
        public string Rd189b_002
        {
            get { return f_Rd189b_002; }
            set 
            {
                if (f_Rd189b_002 == null)
                    m_changed = true;
                else if ( f_Rd189b_002.Equals(value) != true)
                    m_changed = true;
                f_Rd189b_002 = value; 
            }
        }


        /// <summary>
        /// Copies the backing fields directly rather than through the setters, so the new object's
        /// Changed starts false whatever the source's flag is. The string fields share references
        /// with the source, which cannot matter because strings are immutable.
        /// </summary>
        public Prtslnb Clone()
        {
            Prtslnb target = new Prtslnb();
            target.f_Tslb_type = f_Tslb_type;
            target.f_Tslb_sheet_id = f_Tslb_sheet_id;
            target.f_Tslb_line_seq = f_Tslb_line_seq;
            target.f_Tslb_seq = f_Tslb_seq;
            target.f_Rd189b_001 = f_Rd189b_001;
            target.f_Tslb_spec = f_Tslb_spec;
            target.f_Tslb_aud_init = f_Tslb_aud_init;
            target.f_Tslb_aud_date = f_Tslb_aud_date;
            target.f_Tslb_aud_time = f_Tslb_aud_time;
            target.f_Rd189b_002 = f_Rd189b_002;
            return target;
        }
        //Check if all object fields match
        public bool Equals(Prtslnb str)
        {
            // Checks the fields in wire order and returns false at the first one that differs.
            // String fields use ordinal, case-sensitive String.Equals, so "abc" and "ABC" do not
            // match.
            bool bRetVal = true;
            if (Tslb_type.Equals(str.Tslb_type) == false)
            {
                bRetVal = false;
                return bRetVal;
            }
            if (Tslb_sheet_id.Equals(str.Tslb_sheet_id) == false)
            {
                bRetVal = false;
                return bRetVal;
            }
            if (Tslb_line_seq != str.Tslb_line_seq)
            {
                bRetVal = false;
                return bRetVal;
            }
            if (Tslb_seq != str.Tslb_seq)
            {
                bRetVal = false;
                return bRetVal;
            }
            if (Rd189b_001.Equals(str.Rd189b_001) == false)
            {
                bRetVal = false;
                return bRetVal;
            }
            if (Tslb_spec.Equals(str.Tslb_spec) == false)
            {
                bRetVal = false;
                return bRetVal;
            }
            if (Tslb_aud_init.Equals(str.Tslb_aud_init) == false)
            {
                bRetVal = false;
                return bRetVal;
            }
            // Like the setter, this compares ticks, so two values on the same date with different
            // times are unequal.
            if (Tslb_aud_date != str.Tslb_aud_date)
            {
                bRetVal = false;
                return bRetVal;
            }
            if (Tslb_aud_time != str.Tslb_aud_time)
            {
                bRetVal = false;
                return bRetVal;
            }
            if (Rd189b_002.Equals(str.Rd189b_002) == false)
            {
                bRetVal = false;
                return bRetVal;
            }
            return bRetVal;
        }

        /// <summary>
        /// Produces a fixed header followed by a length-prefixed body that holds all ten encoded
        /// fields.
        /// </summary>
        public string structToWire()
        {
            StringBuilder strBlder = new StringBuilder();
            // The 10 matches the number of entries in fieldAttributes. The 350 matches the class's
            // XFAttr size and the sum of the field sizes: 1+8+3+3+15+100+3+7+6+204 = 350.
            strBlder.Append("ST[10]350%");
            StringBuilder strFldBlder = new StringBuilder();
            // Each value is encoded by XFProtocol.fieldToWire with the attribute at the same
            // index. This index sequence, fieldAttributes and the read order in wireToStruct must
            // all stay in step.
            strFldBlder.Append(XFProtocol.fieldToWire(f_Tslb_type, fieldAttributes[0]));
            strFldBlder.Append(XFProtocol.fieldToWire(f_Tslb_sheet_id, fieldAttributes[1]));
            strFldBlder.Append(XFProtocol.fieldToWire(f_Tslb_line_seq, fieldAttributes[2]));
            strFldBlder.Append(XFProtocol.fieldToWire(f_Tslb_seq, fieldAttributes[3]));
            strFldBlder.Append(XFProtocol.fieldToWire(f_Rd189b_001, fieldAttributes[4]));
            strFldBlder.Append(XFProtocol.fieldToWire(f_Tslb_spec, fieldAttributes[5]));
            strFldBlder.Append(XFProtocol.fieldToWire(f_Tslb_aud_init, fieldAttributes[6]));
            strFldBlder.Append(XFProtocol.fieldToWire(f_Tslb_aud_date, fieldAttributes[7]));
            strFldBlder.Append(XFProtocol.fieldToWire(f_Tslb_aud_time, fieldAttributes[8]));
            strFldBlder.Append(XFProtocol.fieldToWire(f_Rd189b_002, fieldAttributes[9]));
            // The caret closes the field block and is counted in the length written next.
            strFldBlder.Append("^");
            // The length is taken after the caret is appended, so N characters of encoded fields
            // give a prefix of N+1. The prefix is followed by "#", the field text and a closing
            // ";".
            strBlder.Append(strFldBlder.Length + "#" + strFldBlder.ToString() + ";");
            return strBlder.ToString();
        }

        /// <summary>
        /// Each XFProtocol call takes the next value from reply, so these reads must mirror
        /// structToWire's write order exactly; moving one line would shift every later field into
        /// the wrong member. Values are assigned to the backing fields, so loading a reply leaves
        /// Changed untouched.
        /// </summary>
        public void wireToStruct(SynMessage reply)
        {
            f_Tslb_type = XFProtocol.wireTostring(reply);
            f_Tslb_sheet_id = XFProtocol.wireTostring(reply);
            // The two DECIMAL sequence fields and the time field are read as plain integers,
            // matching their Int32 backing fields.
            f_Tslb_line_seq = XFProtocol.wireToint(reply);
            f_Tslb_seq = XFProtocol.wireToint(reply);
            f_Rd189b_001 = XFProtocol.wireTostring(reply);
            f_Tslb_spec = XFProtocol.wireTostring(reply);
            f_Tslb_aud_init = XFProtocol.wireTostring(reply);
            // Only the date read needs its attribute, so the YYYYJJJ format in fieldAttributes[7]
            // drives how the 7-character value becomes a DateTime.
            f_Tslb_aud_date = XFProtocol.wireToDateTime(reply, fieldAttributes[7]);
            f_Tslb_aud_time = XFProtocol.wireToint(reply);
            f_Rd189b_002 = XFProtocol.wireTostring(reply);
        }

        /// <summary>
        /// Shared by all ten setters. No member of this class clears it, so once true it stays true
        /// for the object's lifetime.
        /// </summary>
        private bool m_changed = false;
        /// <summary>
        /// Read-only to callers; the only way it becomes true is through a property setter
        /// receiving a differing value.
        /// </summary>
        public bool Changed
        {
            get { return m_changed; }
        }
        
    }   //End Class
}   //End Namespace
