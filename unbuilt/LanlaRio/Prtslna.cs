/*
 * Maps one fixed-layout record of 44 fields to and from a text wire format, using a static table
 * of XFAttr entries that gives each field's kind and width. Callers read and write the fields
 * through properties whose setters raise a shared change flag, which is exposed through Changed.
 * structToWire walks the fields in table order, joins their encoded forms and wraps them in a
 * count-prefixed frame. wireToStruct reads the fields back from a SynMessage in that same order.
 * Because the table index, the field order and both read/write sequences all line up position by
 * position, a field can only be added, removed or moved by editing all four places together.
 */
namespace LanlaRio
{
    using Bribevik.xfnlnet;

    /// <summary>
    /// Serialization covers every instance field, m_changed included, but not the static
    /// fieldAttributes table. The size of 350 on the next line equals the sum of the 44 widths in
    /// that table.
    /// </summary>
    [System.Serializable]
    [XFAttr(size=350)]
    public class Prtslna : Bribevik.xfnlnet.IStructWire
    {
        /// <summary>
        /// Entry i describes the i-th field in declaration order. structToWire passes each entry to
        /// fieldToWire, and wireToStruct passes entries 21 and 24 back when reading dates. The
        /// readonly modifier only fixes the array reference: an element replaced at run time
        /// changes the encoding for every instance.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes;
        /// <summary>
        /// String fields start as "" rather than null. This keeps both the setters and Equals on
        /// their non-null path until a caller assigns null on purpose.
        /// </summary>
        private string f_Tsla_type = "";
        private string f_Tsla_sheet_id = "";
        /// <summary>
        /// A DECIMAL entry with only a width is held in an int, as here with width 3 and a largest
        /// value of 999. Every DECIMAL entry that also has a second number is held in a decimal
        /// instead.
        /// </summary>
        private int f_Tsla_seq;
        private string f_Rd189a_001 = "";
        private string f_Tsla_tshcat = "";
        private string f_Tsla_htype = "";
        /// <summary>
        /// Decimal fields keep the scale of whatever was assigned to them. So 1.5 and 1.50 compare
        /// equal in the setters and in Equals, but they are stored as given.
        /// </summary>
        private decimal f_Tsla_hours;
        private string f_Tsla_award = "";
        private string f_Rd189a_002 = "";
        private string f_Tsla_adno = "";
        private string f_Rd189a_003 = "";
        private decimal f_Tsla_wvacld;
        private int f_Tsla_wadvac;
        private string f_Tsla_jobnum = "";
        private string f_Tsla_dept = "";
        private string f_Tsla_sect = "";
        private string f_Tsla_cstctr = "";
        private string f_Tsla_actcde = "";
        private int f_Tsla_wline;
        private int f_Tsla_wovlin;
        private string f_Tsla_mod_init = "";
        /// <summary>
        /// An unset DateTime field holds default(DateTime), which is DateTime.MinValue. That value
        /// is what structToWire hands to fieldToWire if the caller never sets the field.
        /// </summary>
        private System.DateTime f_Tsla_mod_date;
        private int f_Tsla_mod_time;
        private int f_Tsla_wlvexc;
        private System.DateTime f_Tsla_date;
        private int f_Tsla_start_time;
        private int f_Tsla_empno;
        private string f_Rd189a_004 = "";
        private decimal f_Tsla_baserate;
        private string f_Rd189a_005 = "";
        private decimal f_Tsla_origrate;
        private string f_Rd189a_006 = "";
        private decimal f_Tsla_rate;
        private int f_Tsla_ohamt;
        private int f_Tsla_ohcode;
        private string f_Tsla_ohacc = "";
        private int f_Tsla_lvamt;
        private string f_Tsla_lvacc = "";
        private decimal f_Tsla_ad_qty;
        private string f_Rd189a_007 = "";
        private int f_Tsla_finish_time;
        private decimal f_Tsla_ad_rate;
        private decimal f_Tsla_adamt;
        private string f_Rd189a_008 = "";

        /// <summary>
        /// Set to true by any property setter that stores a new value. Nothing in this class sets
        /// it back to false, so once set it stays true for the life of the instance. Clone and
        /// wireToStruct write the backing fields directly, so they leave it unchanged.
        /// </summary>
        private bool m_changed;

        /// <summary>
        /// Runs once per application domain, before the first instance is created or the static
        /// field is read. The table is therefore filled before structToWire or wireToStruct can use
        /// it.
        /// </summary>
        static Prtslna()
        {
            // The size 44 must match the field count, the count in the "ST[44]" header and the
            // number of reads in wireToStruct.
            fieldAttributes = new XFAttr[44];
            // An ALPHA entry carries one width. For example, 1 here and 8 on the next line.
            fieldAttributes[0] = new XFAttr(XFAttr.xftype.ALPHA, 1); //Tsla_type
            fieldAttributes[1] = new XFAttr(XFAttr.xftype.ALPHA, 8); //Tsla_sheet_id
            fieldAttributes[2] = new XFAttr(XFAttr.xftype.DECIMAL, 3); //Tsla_seq
            fieldAttributes[3] = new XFAttr(XFAttr.xftype.ALPHA, 18); //Rd189a_001
            fieldAttributes[4] = new XFAttr(XFAttr.xftype.ALPHA, 2); //Tsla_tshcat
            fieldAttributes[5] = new XFAttr(XFAttr.xftype.ALPHA, 2); //Tsla_htype
            // Only the first number, 5 here, counts toward the total width of 350. Fields with a
            // second number map to C# decimal.
            fieldAttributes[6] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 2); //Tsla_hours
            fieldAttributes[7] = new XFAttr(XFAttr.xftype.ALPHA, 4); //Tsla_award
            fieldAttributes[8] = new XFAttr(XFAttr.xftype.ALPHA, 7); //Rd189a_002
            fieldAttributes[9] = new XFAttr(XFAttr.xftype.ALPHA, 2); //Tsla_adno
            fieldAttributes[10] = new XFAttr(XFAttr.xftype.ALPHA, 6); //Rd189a_003
            fieldAttributes[11] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 3); //Tsla_wvacld
            fieldAttributes[12] = new XFAttr(XFAttr.xftype.DECIMAL, 3); //Tsla_wadvac
            fieldAttributes[13] = new XFAttr(XFAttr.xftype.ALPHA, 8); //Tsla_jobnum
            fieldAttributes[14] = new XFAttr(XFAttr.xftype.ALPHA, 2); //Tsla_dept
            fieldAttributes[15] = new XFAttr(XFAttr.xftype.ALPHA, 2); //Tsla_sect
            fieldAttributes[16] = new XFAttr(XFAttr.xftype.ALPHA, 3); //Tsla_cstctr
            fieldAttributes[17] = new XFAttr(XFAttr.xftype.ALPHA, 2); //Tsla_actcde
            fieldAttributes[18] = new XFAttr(XFAttr.xftype.DECIMAL, 3); //Tsla_wline
            fieldAttributes[19] = new XFAttr(XFAttr.xftype.DECIMAL, 3); //Tsla_wovlin
            fieldAttributes[20] = new XFAttr(XFAttr.xftype.ALPHA, 3); //Tsla_mod_init
            // Dates use the YYYYJJJ format. The same attribute entry is passed back to
            // wireToDateTime when reading, so the format here governs both directions.
            fieldAttributes[21] = new XFAttr(XFAttr.xftype.DATE, (XFAttr.xftype)13, XFAttr.xfformat.YYYYJJJ, 7); //Tsla_mod_date
            // A DECIMAL 6 time value fits in an int, since 999,999 is far below Int32.MaxValue.
            fieldAttributes[22] = new XFAttr(XFAttr.xftype.DECIMAL, 6); //Tsla_mod_time
            fieldAttributes[23] = new XFAttr(XFAttr.xftype.DECIMAL, 1); //Tsla_wlvexc
            fieldAttributes[24] = new XFAttr(XFAttr.xftype.DATE, (XFAttr.xftype)13, XFAttr.xfformat.YYYYJJJ, 7); //Tsla_date
            fieldAttributes[25] = new XFAttr(XFAttr.xftype.DECIMAL, 4); //Tsla_start_time
            // Nine digits is the widest DECIMAL kept in an int. 999,999,999 fits under
            // 2,147,483,647, but ten digits (9,999,999,999) would not. Widening this entry past 9
            // would need a long field.
            fieldAttributes[26] = new XFAttr(XFAttr.xftype.DECIMAL, 9); //Tsla_empno
            fieldAttributes[27] = new XFAttr(XFAttr.xftype.ALPHA, 3); //Rd189a_004
            fieldAttributes[28] = new XFAttr(XFAttr.xftype.DECIMAL, 8, 5); //Tsla_baserate
            fieldAttributes[29] = new XFAttr(XFAttr.xftype.ALPHA, 3); //Rd189a_005
            fieldAttributes[30] = new XFAttr(XFAttr.xftype.DECIMAL, 8, 5); //Tsla_origrate
            fieldAttributes[31] = new XFAttr(XFAttr.xftype.ALPHA, 3); //Rd189a_006
            fieldAttributes[32] = new XFAttr(XFAttr.xftype.DECIMAL, 8, 5); //Tsla_rate
            fieldAttributes[33] = new XFAttr(XFAttr.xftype.DECIMAL, 9); //Tsla_ohamt
            fieldAttributes[34] = new XFAttr(XFAttr.xftype.DECIMAL, 1); //Tsla_ohcode
            fieldAttributes[35] = new XFAttr(XFAttr.xftype.ALPHA, 15); //Tsla_ohacc
            fieldAttributes[36] = new XFAttr(XFAttr.xftype.DECIMAL, 7); //Tsla_lvamt
            fieldAttributes[37] = new XFAttr(XFAttr.xftype.ALPHA, 15); //Tsla_lvacc
            fieldAttributes[38] = new XFAttr(XFAttr.xftype.DECIMAL, 6, 2); //Tsla_ad_qty
            fieldAttributes[39] = new XFAttr(XFAttr.xftype.ALPHA, 10); //Rd189a_007
            fieldAttributes[40] = new XFAttr(XFAttr.xftype.DECIMAL, 4); //Tsla_finish_time
            // The widest numeric entries, at width 11, both have a second number and so are held
            // in decimal, never in int.
            fieldAttributes[41] = new XFAttr(XFAttr.xftype.DECIMAL, 11, 5); //Tsla_ad_rate
            fieldAttributes[42] = new XFAttr(XFAttr.xftype.DECIMAL, 11, 2); //Tsla_adamt
            // The widths add up as 1+8+3+18+... and reach 350 with this final 102. That total
            // matches both size=350 on the class and the 350 in the structToWire header.
            fieldAttributes[43] = new XFAttr(XFAttr.xftype.ALPHA, 102); //Rd189a_008
        }

        /// <summary>
        /// The flag is set when the old value is null, or when it is not Equal to the new one. ""
        /// to "" leaves the flag alone. "" to null sets it, because "".Equals(null) is false. Once
        /// the field holds null, any later assignment sets it, even null again. The value is stored
        /// in every case.
        /// </summary>
        public string Tsla_type { get { return f_Tsla_type; } set { if (f_Tsla_type==null) { m_changed=true; } else if (!f_Tsla_type.Equals(value)) { m_changed=true; } f_Tsla_type = value; }  }

        public string Tsla_sheet_id { get { return f_Tsla_sheet_id; } set { if (f_Tsla_sheet_id==null) { m_changed=true; } else if (!f_Tsla_sheet_id.Equals(value)) { m_changed=true; } f_Tsla_sheet_id = value; }  }

        /// <summary>
        /// Integer setters compare with != and store unconditionally. Assigning the current value
        /// leaves m_changed unchanged.
        /// </summary>
        public int Tsla_seq { get { return f_Tsla_seq; } set { if (f_Tsla_seq!=value) { m_changed=true; } f_Tsla_seq = value; }  }

        public string Rd189a_001 { get { return f_Rd189a_001; } set { if (f_Rd189a_001==null) { m_changed=true; } else if (!f_Rd189a_001.Equals(value)) { m_changed=true; } f_Rd189a_001 = value; }  }

        public string Tsla_tshcat { get { return f_Tsla_tshcat; } set { if (f_Tsla_tshcat==null) { m_changed=true; } else if (!f_Tsla_tshcat.Equals(value)) { m_changed=true; } f_Tsla_tshcat = value; }  }

        public string Tsla_htype { get { return f_Tsla_htype; } set { if (f_Tsla_htype==null) { m_changed=true; } else if (!f_Tsla_htype.Equals(value)) { m_changed=true; } f_Tsla_htype = value; }  }

        /// <summary>
        /// Decimal != compares numeric value, not scale. Setting 2.50 over 2.5 does not raise the
        /// flag, but the field takes the new scale.
        /// </summary>
        public decimal Tsla_hours { get { return f_Tsla_hours; } set { if (f_Tsla_hours!=value) { m_changed=true; } f_Tsla_hours = value; }  }

        public string Tsla_award { get { return f_Tsla_award; } set { if (f_Tsla_award==null) { m_changed=true; } else if (!f_Tsla_award.Equals(value)) { m_changed=true; } f_Tsla_award = value; }  }

        public string Rd189a_002 { get { return f_Rd189a_002; } set { if (f_Rd189a_002==null) { m_changed=true; } else if (!f_Rd189a_002.Equals(value)) { m_changed=true; } f_Rd189a_002 = value; }  }

        public string Tsla_adno { get { return f_Tsla_adno; } set { if (f_Tsla_adno==null) { m_changed=true; } else if (!f_Tsla_adno.Equals(value)) { m_changed=true; } f_Tsla_adno = value; }  }

        public string Rd189a_003 { get { return f_Rd189a_003; } set { if (f_Rd189a_003==null) { m_changed=true; } else if (!f_Rd189a_003.Equals(value)) { m_changed=true; } f_Rd189a_003 = value; }  }

        public decimal Tsla_wvacld { get { return f_Tsla_wvacld; } set { if (f_Tsla_wvacld!=value) { m_changed=true; } f_Tsla_wvacld = value; }  }

        public int Tsla_wadvac { get { return f_Tsla_wadvac; } set { if (f_Tsla_wadvac!=value) { m_changed=true; } f_Tsla_wadvac = value; }  }

        public string Tsla_jobnum { get { return f_Tsla_jobnum; } set { if (f_Tsla_jobnum==null) { m_changed=true; } else if (!f_Tsla_jobnum.Equals(value)) { m_changed=true; } f_Tsla_jobnum = value; }  }

        public string Tsla_dept { get { return f_Tsla_dept; } set { if (f_Tsla_dept==null) { m_changed=true; } else if (!f_Tsla_dept.Equals(value)) { m_changed=true; } f_Tsla_dept = value; }  }

        public string Tsla_sect { get { return f_Tsla_sect; } set { if (f_Tsla_sect==null) { m_changed=true; } else if (!f_Tsla_sect.Equals(value)) { m_changed=true; } f_Tsla_sect = value; }  }

        public string Tsla_cstctr { get { return f_Tsla_cstctr; } set { if (f_Tsla_cstctr==null) { m_changed=true; } else if (!f_Tsla_cstctr.Equals(value)) { m_changed=true; } f_Tsla_cstctr = value; }  }

        public string Tsla_actcde { get { return f_Tsla_actcde; } set { if (f_Tsla_actcde==null) { m_changed=true; } else if (!f_Tsla_actcde.Equals(value)) { m_changed=true; } f_Tsla_actcde = value; }  }

        public int Tsla_wline { get { return f_Tsla_wline; } set { if (f_Tsla_wline!=value) { m_changed=true; } f_Tsla_wline = value; }  }

        public int Tsla_wovlin { get { return f_Tsla_wovlin; } set { if (f_Tsla_wovlin!=value) { m_changed=true; } f_Tsla_wovlin = value; }  }

        public string Tsla_mod_init { get { return f_Tsla_mod_init; } set { if (f_Tsla_mod_init==null) { m_changed=true; } else if (!f_Tsla_mod_init.Equals(value)) { m_changed=true; } f_Tsla_mod_init = value; }  }

        /// <summary>
        /// DateTime != compares ticks only and ignores Kind. A Utc and a Local value with the same
        /// ticks count as unchanged.
        /// </summary>
        public System.DateTime Tsla_mod_date { get { return f_Tsla_mod_date; } set { if (f_Tsla_mod_date!=value) { m_changed=true; } f_Tsla_mod_date = value; }  }

        public int Tsla_mod_time { get { return f_Tsla_mod_time; } set { if (f_Tsla_mod_time!=value) { m_changed=true; } f_Tsla_mod_time = value; }  }

        public int Tsla_wlvexc { get { return f_Tsla_wlvexc; } set { if (f_Tsla_wlvexc!=value) { m_changed=true; } f_Tsla_wlvexc = value; }  }

        public System.DateTime Tsla_date { get { return f_Tsla_date; } set { if (f_Tsla_date!=value) { m_changed=true; } f_Tsla_date = value; }  }

        public int Tsla_start_time { get { return f_Tsla_start_time; } set { if (f_Tsla_start_time!=value) { m_changed=true; } f_Tsla_start_time = value; }  }

        public int Tsla_empno { get { return f_Tsla_empno; } set { if (f_Tsla_empno!=value) { m_changed=true; } f_Tsla_empno = value; }  }

        public string Rd189a_004 { get { return f_Rd189a_004; } set { if (f_Rd189a_004==null) { m_changed=true; } else if (!f_Rd189a_004.Equals(value)) { m_changed=true; } f_Rd189a_004 = value; }  }

        public decimal Tsla_baserate { get { return f_Tsla_baserate; } set { if (f_Tsla_baserate!=value) { m_changed=true; } f_Tsla_baserate = value; }  }

        public string Rd189a_005 { get { return f_Rd189a_005; } set { if (f_Rd189a_005==null) { m_changed=true; } else if (!f_Rd189a_005.Equals(value)) { m_changed=true; } f_Rd189a_005 = value; }  }

        public decimal Tsla_origrate { get { return f_Tsla_origrate; } set { if (f_Tsla_origrate!=value) { m_changed=true; } f_Tsla_origrate = value; }  }

        public string Rd189a_006 { get { return f_Rd189a_006; } set { if (f_Rd189a_006==null) { m_changed=true; } else if (!f_Rd189a_006.Equals(value)) { m_changed=true; } f_Rd189a_006 = value; }  }

        public decimal Tsla_rate { get { return f_Tsla_rate; } set { if (f_Tsla_rate!=value) { m_changed=true; } f_Tsla_rate = value; }  }

        public int Tsla_ohamt { get { return f_Tsla_ohamt; } set { if (f_Tsla_ohamt!=value) { m_changed=true; } f_Tsla_ohamt = value; }  }

        public int Tsla_ohcode { get { return f_Tsla_ohcode; } set { if (f_Tsla_ohcode!=value) { m_changed=true; } f_Tsla_ohcode = value; }  }

        public string Tsla_ohacc { get { return f_Tsla_ohacc; } set { if (f_Tsla_ohacc==null) { m_changed=true; } else if (!f_Tsla_ohacc.Equals(value)) { m_changed=true; } f_Tsla_ohacc = value; }  }

        public int Tsla_lvamt { get { return f_Tsla_lvamt; } set { if (f_Tsla_lvamt!=value) { m_changed=true; } f_Tsla_lvamt = value; }  }

        public string Tsla_lvacc { get { return f_Tsla_lvacc; } set { if (f_Tsla_lvacc==null) { m_changed=true; } else if (!f_Tsla_lvacc.Equals(value)) { m_changed=true; } f_Tsla_lvacc = value; }  }

        public decimal Tsla_ad_qty { get { return f_Tsla_ad_qty; } set { if (f_Tsla_ad_qty!=value) { m_changed=true; } f_Tsla_ad_qty = value; }  }

        public string Rd189a_007 { get { return f_Rd189a_007; } set { if (f_Rd189a_007==null) { m_changed=true; } else if (!f_Rd189a_007.Equals(value)) { m_changed=true; } f_Rd189a_007 = value; }  }

        public int Tsla_finish_time { get { return f_Tsla_finish_time; } set { if (f_Tsla_finish_time!=value) { m_changed=true; } f_Tsla_finish_time = value; }  }

        public decimal Tsla_ad_rate { get { return f_Tsla_ad_rate; } set { if (f_Tsla_ad_rate!=value) { m_changed=true; } f_Tsla_ad_rate = value; }  }

        public decimal Tsla_adamt { get { return f_Tsla_adamt; } set { if (f_Tsla_adamt!=value) { m_changed=true; } f_Tsla_adamt = value; }  }

        /// <summary>
        /// Last of the 44 properties. Each property's type matches its field and its index in
        /// fieldAttributes.
        /// </summary>
        public string Rd189a_008 { get { return f_Rd189a_008; } set { if (f_Rd189a_008==null) { m_changed=true; } else if (!f_Rd189a_008.Equals(value)) { m_changed=true; } f_Rd189a_008 = value; }  }

        /// <summary>
        /// Produces a field-by-field copy that bypasses the setters. The copy's Changed is false
        /// even when this instance's is true. Strings are shared by reference, and because they are
        /// immutable and setters replace the reference, a later set on one copy does not show in
        /// the other.
        /// </summary>
        public Prtslna Clone()
        {
            Prtslna o = new Prtslna();
            o.f_Tsla_type = f_Tsla_type;
            o.f_Tsla_sheet_id = f_Tsla_sheet_id;
            o.f_Tsla_seq = f_Tsla_seq;
            o.f_Rd189a_001 = f_Rd189a_001;
            o.f_Tsla_tshcat = f_Tsla_tshcat;
            o.f_Tsla_htype = f_Tsla_htype;
            o.f_Tsla_hours = f_Tsla_hours;
            o.f_Tsla_award = f_Tsla_award;
            o.f_Rd189a_002 = f_Rd189a_002;
            o.f_Tsla_adno = f_Tsla_adno;
            o.f_Rd189a_003 = f_Rd189a_003;
            o.f_Tsla_wvacld = f_Tsla_wvacld;
            o.f_Tsla_wadvac = f_Tsla_wadvac;
            o.f_Tsla_jobnum = f_Tsla_jobnum;
            o.f_Tsla_dept = f_Tsla_dept;
            o.f_Tsla_sect = f_Tsla_sect;
            o.f_Tsla_cstctr = f_Tsla_cstctr;
            o.f_Tsla_actcde = f_Tsla_actcde;
            o.f_Tsla_wline = f_Tsla_wline;
            o.f_Tsla_wovlin = f_Tsla_wovlin;
            o.f_Tsla_mod_init = f_Tsla_mod_init;
            o.f_Tsla_mod_date = f_Tsla_mod_date;
            o.f_Tsla_mod_time = f_Tsla_mod_time;
            o.f_Tsla_wlvexc = f_Tsla_wlvexc;
            o.f_Tsla_date = f_Tsla_date;
            o.f_Tsla_start_time = f_Tsla_start_time;
            o.f_Tsla_empno = f_Tsla_empno;
            o.f_Rd189a_004 = f_Rd189a_004;
            o.f_Tsla_baserate = f_Tsla_baserate;
            o.f_Rd189a_005 = f_Rd189a_005;
            o.f_Tsla_origrate = f_Tsla_origrate;
            o.f_Rd189a_006 = f_Rd189a_006;
            o.f_Tsla_rate = f_Tsla_rate;
            o.f_Tsla_ohamt = f_Tsla_ohamt;
            o.f_Tsla_ohcode = f_Tsla_ohcode;
            o.f_Tsla_ohacc = f_Tsla_ohacc;
            o.f_Tsla_lvamt = f_Tsla_lvamt;
            o.f_Tsla_lvacc = f_Tsla_lvacc;
            o.f_Tsla_ad_qty = f_Tsla_ad_qty;
            o.f_Rd189a_007 = f_Rd189a_007;
            o.f_Tsla_finish_time = f_Tsla_finish_time;
            o.f_Tsla_ad_rate = f_Tsla_ad_rate;
            o.f_Tsla_adamt = f_Tsla_adamt;
            o.f_Rd189a_008 = f_Rd189a_008;
            return o;
        }

        /// <summary>
        /// Returns false at the first differing field, checking in declaration order, and true only
        /// when all 44 match. It is an overload, not an override of object.Equals, so it is chosen
        /// only when the argument's static type is Prtslna, and GetHashCode is untouched.
        /// </summary>
        public bool Equals(Prtslna str)
        {
            bool result = true;
            // String checks call Equals on this instance's value, which is ordinal and
            // case-sensitive. str must be non-null, and each string property on this side must be
            // non-null, or the call throws NullReferenceException. A null on the str side only
            // yields false.
            if (!Tsla_type.Equals(str.Tsla_type)) 
            {
                result = false;
                return result;
            }
            if (!Tsla_sheet_id.Equals(str.Tsla_sheet_id)) 
            {
                result = false;
                return result;
            }
            if (Tsla_seq!=str.Tsla_seq) 
            {
                result = false;
                return result;
            }
            if (!Rd189a_001.Equals(str.Rd189a_001)) 
            {
                result = false;
                return result;
            }
            if (!Tsla_tshcat.Equals(str.Tsla_tshcat)) 
            {
                result = false;
                return result;
            }
            if (!Tsla_htype.Equals(str.Tsla_htype)) 
            {
                result = false;
                return result;
            }
            // Decimal fields compare by value, so 8.0 and 8.00 are equal here even though
            // structToWire receives the stored scales.
            if (Tsla_hours!=str.Tsla_hours) 
            {
                result = false;
                return result;
            }
            if (!Tsla_award.Equals(str.Tsla_award)) 
            {
                result = false;
                return result;
            }
            if (!Rd189a_002.Equals(str.Rd189a_002)) 
            {
                result = false;
                return result;
            }
            if (!Tsla_adno.Equals(str.Tsla_adno)) 
            {
                result = false;
                return result;
            }
            if (!Rd189a_003.Equals(str.Rd189a_003)) 
            {
                result = false;
                return result;
            }
            if (Tsla_wvacld!=str.Tsla_wvacld) 
            {
                result = false;
                return result;
            }
            if (Tsla_wadvac!=str.Tsla_wadvac) 
            {
                result = false;
                return result;
            }
            if (!Tsla_jobnum.Equals(str.Tsla_jobnum)) 
            {
                result = false;
                return result;
            }
            if (!Tsla_dept.Equals(str.Tsla_dept)) 
            {
                result = false;
                return result;
            }
            if (!Tsla_sect.Equals(str.Tsla_sect)) 
            {
                result = false;
                return result;
            }
            if (!Tsla_cstctr.Equals(str.Tsla_cstctr)) 
            {
                result = false;
                return result;
            }
            if (!Tsla_actcde.Equals(str.Tsla_actcde)) 
            {
                result = false;
                return result;
            }
            if (Tsla_wline!=str.Tsla_wline) 
            {
                result = false;
                return result;
            }
            if (Tsla_wovlin!=str.Tsla_wovlin) 
            {
                result = false;
                return result;
            }
            if (!Tsla_mod_init.Equals(str.Tsla_mod_init)) 
            {
                result = false;
                return result;
            }
            // Dates compare by ticks, ignoring DateTimeKind, in the same way as the setters.
            if (Tsla_mod_date!=str.Tsla_mod_date) 
            {
                result = false;
                return result;
            }
            if (Tsla_mod_time!=str.Tsla_mod_time) 
            {
                result = false;
                return result;
            }
            if (Tsla_wlvexc!=str.Tsla_wlvexc) 
            {
                result = false;
                return result;
            }
            if (Tsla_date!=str.Tsla_date) 
            {
                result = false;
                return result;
            }
            if (Tsla_start_time!=str.Tsla_start_time) 
            {
                result = false;
                return result;
            }
            if (Tsla_empno!=str.Tsla_empno) 
            {
                result = false;
                return result;
            }
            if (!Rd189a_004.Equals(str.Rd189a_004)) 
            {
                result = false;
                return result;
            }
            if (Tsla_baserate!=str.Tsla_baserate) 
            {
                result = false;
                return result;
            }
            if (!Rd189a_005.Equals(str.Rd189a_005)) 
            {
                result = false;
                return result;
            }
            if (Tsla_origrate!=str.Tsla_origrate) 
            {
                result = false;
                return result;
            }
            if (!Rd189a_006.Equals(str.Rd189a_006)) 
            {
                result = false;
                return result;
            }
            if (Tsla_rate!=str.Tsla_rate) 
            {
                result = false;
                return result;
            }
            if (Tsla_ohamt!=str.Tsla_ohamt) 
            {
                result = false;
                return result;
            }
            if (Tsla_ohcode!=str.Tsla_ohcode) 
            {
                result = false;
                return result;
            }
            if (!Tsla_ohacc.Equals(str.Tsla_ohacc)) 
            {
                result = false;
                return result;
            }
            if (Tsla_lvamt!=str.Tsla_lvamt) 
            {
                result = false;
                return result;
            }
            if (!Tsla_lvacc.Equals(str.Tsla_lvacc)) 
            {
                result = false;
                return result;
            }
            if (Tsla_ad_qty!=str.Tsla_ad_qty) 
            {
                result = false;
                return result;
            }
            if (!Rd189a_007.Equals(str.Rd189a_007)) 
            {
                result = false;
                return result;
            }
            if (Tsla_finish_time!=str.Tsla_finish_time) 
            {
                result = false;
                return result;
            }
            if (Tsla_ad_rate!=str.Tsla_ad_rate) 
            {
                result = false;
                return result;
            }
            if (Tsla_adamt!=str.Tsla_adamt) 
            {
                result = false;
                return result;
            }
            if (!Rd189a_008.Equals(str.Rd189a_008)) 
            {
                result = false;
                return result;
            }
            // Reached only when every one of the 44 checks above found its pair equal.
            return result;
        }

        /// <summary>
        /// Leaves all fields at their initializers: "" for strings, 0 for numbers,
        /// DateTime.MinValue for dates, and m_changed false.
        /// </summary>
        public Prtslna()
        {
        }

        /// <summary>
        /// Builds the frame "ST[44]350%" + length + "#" + encoded fields + "^;". Fields are encoded
        /// in fieldAttributes order. Reads go through the backing fields, so Changed is not
        /// affected.
        /// </summary>
        public string structToWire()
        {
            System.Text.StringBuilder wire = new System.Text.StringBuilder();
            // The header repeats the field count of 44 and the total width of 350, so both must be
            // edited whenever the layout changes.
            wire.Append("ST[44]350%");

            // Fields are collected in a separate builder so that their combined length can be
            // written before them in the frame.
            System.Text.StringBuilder fields = new System.Text.StringBuilder();
            // Each call pairs a field with the table entry at the same index. Shifting one line
            // without its entry would encode every later field with the wrong width or kind.
            fields.Append(XFProtocol.fieldToWire(f_Tsla_type, fieldAttributes[0]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_sheet_id, fieldAttributes[1]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_seq, fieldAttributes[2]));
            fields.Append(XFProtocol.fieldToWire(f_Rd189a_001, fieldAttributes[3]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_tshcat, fieldAttributes[4]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_htype, fieldAttributes[5]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_hours, fieldAttributes[6]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_award, fieldAttributes[7]));
            fields.Append(XFProtocol.fieldToWire(f_Rd189a_002, fieldAttributes[8]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_adno, fieldAttributes[9]));
            fields.Append(XFProtocol.fieldToWire(f_Rd189a_003, fieldAttributes[10]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_wvacld, fieldAttributes[11]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_wadvac, fieldAttributes[12]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_jobnum, fieldAttributes[13]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_dept, fieldAttributes[14]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_sect, fieldAttributes[15]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_cstctr, fieldAttributes[16]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_actcde, fieldAttributes[17]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_wline, fieldAttributes[18]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_wovlin, fieldAttributes[19]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_mod_init, fieldAttributes[20]));
            // Date fields pass entries 21 and 24, the same entries wireToStruct passes back, so
            // the format agrees in both directions.
            fields.Append(XFProtocol.fieldToWire(f_Tsla_mod_date, fieldAttributes[21]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_mod_time, fieldAttributes[22]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_wlvexc, fieldAttributes[23]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_date, fieldAttributes[24]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_start_time, fieldAttributes[25]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_empno, fieldAttributes[26]));
            fields.Append(XFProtocol.fieldToWire(f_Rd189a_004, fieldAttributes[27]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_baserate, fieldAttributes[28]));
            fields.Append(XFProtocol.fieldToWire(f_Rd189a_005, fieldAttributes[29]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_origrate, fieldAttributes[30]));
            fields.Append(XFProtocol.fieldToWire(f_Rd189a_006, fieldAttributes[31]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_rate, fieldAttributes[32]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_ohamt, fieldAttributes[33]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_ohcode, fieldAttributes[34]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_ohacc, fieldAttributes[35]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_lvamt, fieldAttributes[36]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_lvacc, fieldAttributes[37]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_ad_qty, fieldAttributes[38]));
            fields.Append(XFProtocol.fieldToWire(f_Rd189a_007, fieldAttributes[39]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_finish_time, fieldAttributes[40]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_ad_rate, fieldAttributes[41]));
            fields.Append(XFProtocol.fieldToWire(f_Tsla_adamt, fieldAttributes[42]));
            fields.Append(XFProtocol.fieldToWire(f_Rd189a_008, fieldAttributes[43]));
            // The "^" terminator goes into the fields builder, so it counts toward the length
            // written next.
            fields.Append("^");
            // The length prefix covers the encoded fields plus the "^", but not "#" or ";". If
            // fields held "abc^", its length is 4 and the result would be "ST[44]350%4#abc^;".
            wire.Append(fields.Length + "#" + fields.ToString() + ";");
            return wire.ToString();
        }

        /// <summary>
        /// Overwrites every field from reply in the same order structToWire writes them. No header
        /// or length is read here: each XFProtocol call takes the next value from reply. The
        /// setters are bypassed, so m_changed keeps whatever value it had.
        /// </summary>
        public void wireToStruct(SynMessage reply)
        {
            // The read type for each position must match the field's type and the table kind.
            // Strings come back for ALPHA, ints for width-only DECIMAL, and decimals for DECIMAL
            // entries with two numbers.
            f_Tsla_type = XFProtocol.wireTostring(reply);
            f_Tsla_sheet_id = XFProtocol.wireTostring(reply);
            f_Tsla_seq = XFProtocol.wireToint(reply);
            f_Rd189a_001 = XFProtocol.wireTostring(reply);
            f_Tsla_tshcat = XFProtocol.wireTostring(reply);
            f_Tsla_htype = XFProtocol.wireTostring(reply);
            f_Tsla_hours = XFProtocol.wireTodecimal(reply);
            f_Tsla_award = XFProtocol.wireTostring(reply);
            f_Rd189a_002 = XFProtocol.wireTostring(reply);
            f_Tsla_adno = XFProtocol.wireTostring(reply);
            f_Rd189a_003 = XFProtocol.wireTostring(reply);
            f_Tsla_wvacld = XFProtocol.wireTodecimal(reply);
            f_Tsla_wadvac = XFProtocol.wireToint(reply);
            f_Tsla_jobnum = XFProtocol.wireTostring(reply);
            f_Tsla_dept = XFProtocol.wireTostring(reply);
            f_Tsla_sect = XFProtocol.wireTostring(reply);
            f_Tsla_cstctr = XFProtocol.wireTostring(reply);
            f_Tsla_actcde = XFProtocol.wireTostring(reply);
            f_Tsla_wline = XFProtocol.wireToint(reply);
            f_Tsla_wovlin = XFProtocol.wireToint(reply);
            f_Tsla_mod_init = XFProtocol.wireTostring(reply);
            // Only the date reads take a table entry. Passing index 21 or 24 keeps the format that
            // structToWire used for the same field.
            f_Tsla_mod_date = XFProtocol.wireToDateTime(reply, fieldAttributes[21]);
            f_Tsla_mod_time = XFProtocol.wireToint(reply);
            f_Tsla_wlvexc = XFProtocol.wireToint(reply);
            f_Tsla_date = XFProtocol.wireToDateTime(reply, fieldAttributes[24]);
            f_Tsla_start_time = XFProtocol.wireToint(reply);
            f_Tsla_empno = XFProtocol.wireToint(reply);
            f_Rd189a_004 = XFProtocol.wireTostring(reply);
            f_Tsla_baserate = XFProtocol.wireTodecimal(reply);
            f_Rd189a_005 = XFProtocol.wireTostring(reply);
            f_Tsla_origrate = XFProtocol.wireTodecimal(reply);
            f_Rd189a_006 = XFProtocol.wireTostring(reply);
            f_Tsla_rate = XFProtocol.wireTodecimal(reply);
            f_Tsla_ohamt = XFProtocol.wireToint(reply);
            f_Tsla_ohcode = XFProtocol.wireToint(reply);
            f_Tsla_ohacc = XFProtocol.wireTostring(reply);
            f_Tsla_lvamt = XFProtocol.wireToint(reply);
            f_Tsla_lvacc = XFProtocol.wireTostring(reply);
            f_Tsla_ad_qty = XFProtocol.wireTodecimal(reply);
            f_Rd189a_007 = XFProtocol.wireTostring(reply);
            f_Tsla_finish_time = XFProtocol.wireToint(reply);
            f_Tsla_ad_rate = XFProtocol.wireTodecimal(reply);
            f_Tsla_adamt = XFProtocol.wireTodecimal(reply);
            // Final read, matching index 43 and the last fieldToWire call. Any value left in reply
            // after this point is not consumed here.
            f_Rd189a_008 = XFProtocol.wireTostring(reply);
        }

        /// <summary>
        /// True once any setter has stored a differing value, counting all 44 properties together.
        /// It does not say which field changed, and it is not raised by wireToStruct or Clone.
        /// </summary>
        public bool Changed { get { return m_changed; }  }
    }
}
