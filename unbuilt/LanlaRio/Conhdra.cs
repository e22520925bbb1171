/*
 * Holds one flat record of 138 values and converts it to and from the wire text handled by
 * XFProtocol. structToWire encodes each data field in declaration order, pairing the field at
 * position i with fieldAttributes[i], and wraps the result in a header carrying the field count,
 * the record size and the body length. wireToStruct reads the same fields back from a SynMessage
 * in the same order, so the field list, the descriptor table and both methods must stay aligned
 * position by position. The public properties set a shared change flag, which Changed reports,
 * when a different value is assigned. Equals compares the properties in order and stops at the
 * first difference, and Clone copies the field values into a new instance whose flag starts clear.
 */
using System;
using System.Text;
using Bribevik.xfnlnet;
using System.Linq;

namespace LanlaRio
{
    /// <summary>
    /// The size of 1500 given here is the same number that structToWire writes into every header
    /// after the field count, so a change to one needs the matching change to the other.
    /// </summary>
    [Serializable()]
    [XFAttr(size = 1500)]
    public class Conhdra : IStructWire
    {
        /// <summary>
        /// One descriptor per data field, 138 in all, indexed by wire position: structToWire hands
        /// entry i to fieldToWire together with the field sent at position i, and wireToStruct uses
        /// only the six date entries (2, 20, 54, 60, 133 and 136). Inserting, removing or
        /// reordering an entry shifts every field after it onto the wrong descriptor, so any edit
        /// must be mirrored in the field list, in both wire methods and in the count inside the
        /// header.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = new XFAttr[]
		{
		new XFAttr(XFAttr.xftype.DECIMAL,6),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.INT,XFAttr.xftype.DATETIME,XFAttr.xfformat.yyyymmdd,7),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,60),
		new XFAttr(XFAttr.xftype.ALPHA,25),
		new XFAttr(XFAttr.xftype.ALPHA,15),
		new XFAttr(XFAttr.xftype.ALPHA,8),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.ALPHA,8),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.DECIMAL,3),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,12),
		new XFAttr(XFAttr.xftype.ALPHA,12),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,4,2),
		new XFAttr(XFAttr.xftype.DECIMAL,3),
		new XFAttr(XFAttr.xftype.ALPHA,2),
		new XFAttr(XFAttr.xftype.INT,XFAttr.xftype.DATETIME,XFAttr.xfformat.yyyymmdd,7),
		new XFAttr(XFAttr.xftype.ALPHA,50),
		new XFAttr(XFAttr.xftype.ALPHA,50),
		new XFAttr(XFAttr.xftype.ALPHA,50),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,15),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.DECIMAL,6),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.ALPHA,12),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,8),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.ALPHA,12),
		new XFAttr(XFAttr.xftype.DECIMAL,1),
		new XFAttr(XFAttr.xftype.INT,XFAttr.xftype.DATETIME,XFAttr.xfformat.yyyymmdd,7),
		new XFAttr(XFAttr.xftype.ALPHA,2),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.INT,XFAttr.xftype.DATETIME,XFAttr.xfformat.yyyymmdd,7),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.ALPHA,2),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.ALPHA,15),
		new XFAttr(XFAttr.xftype.ALPHA,15),
		new XFAttr(XFAttr.xftype.ALPHA,15),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.ALPHA,25),
		new XFAttr(XFAttr.xftype.ALPHA,15),
		new XFAttr(XFAttr.xftype.ALPHA,8),
		new XFAttr(XFAttr.xftype.ALPHA,15),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.ALPHA,30),
		new XFAttr(XFAttr.xftype.ALPHA,25),
		new XFAttr(XFAttr.xftype.ALPHA,15),
		new XFAttr(XFAttr.xftype.ALPHA,8),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.ALPHA,8),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,2),
		new XFAttr(XFAttr.xftype.DECIMAL,3),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.ALPHA,20),
		new XFAttr(XFAttr.xftype.ALPHA,12),
		new XFAttr(XFAttr.xftype.ALPHA,12),
		new XFAttr(XFAttr.xftype.ALPHA,15),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,8),
		new XFAttr(XFAttr.xftype.ALPHA,17),
		new XFAttr(XFAttr.xftype.ALPHA,20),
		new XFAttr(XFAttr.xftype.DECIMAL,3),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,2),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,3),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,6),
		new XFAttr(XFAttr.xftype.ALPHA,20),
		new XFAttr(XFAttr.xftype.ALPHA,12),
		new XFAttr(XFAttr.xftype.ALPHA,9),
		new XFAttr(XFAttr.xftype.ALPHA,16),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,6),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.DECIMAL,11,2),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,2),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.DECIMAL,5,2),
		new XFAttr(XFAttr.xftype.DECIMAL,6),
		new XFAttr(XFAttr.xftype.DECIMAL,10,7),
		new XFAttr(XFAttr.xftype.DECIMAL,10,7),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,4),
		new XFAttr(XFAttr.xftype.ALPHA,1),
		new XFAttr(XFAttr.xftype.ALPHA,12),
		new XFAttr(XFAttr.xftype.INT,XFAttr.xftype.DATETIME,XFAttr.xfformat.yyyymmdd,7),
		new XFAttr(XFAttr.xftype.DECIMAL,9),
		new XFAttr(XFAttr.xftype.ALPHA,12),
		new XFAttr(XFAttr.xftype.INT,XFAttr.xftype.DATETIME,XFAttr.xfformat.yyyymmdd,7),
		new XFAttr(XFAttr.xftype.DECIMAL,9)
		};
        /// <summary>
        /// Sent first, at index 0, whose descriptor is DECIMAL with one number, 6. The value is
        /// held as an int, written through fieldToWire and read back with wireToint, so here the
        /// descriptor's DECIMAL type and the C# int type differ; the same pairing is used by every
        /// int field in this class.
        /// </summary>
        private int f_Co_contract;
        /// <summary>
        /// Every string field starts as the empty string, so a fresh instance neither takes the
        /// null branch of its setter nor throws when Equals calls Equals on it. This one is index
        /// 1, ALPHA 30.
        /// </summary>
        private string f_Co_descr = "";
        /// <summary>
        /// Every DateTime field starts at new DateTime(), which is DateTime.MinValue. This one goes
        /// out at index 2, one of the descriptors built with INT, DATETIME and the yyyymmdd format,
        /// and that same descriptor is handed to wireToDateTime when the value is read back.
        /// </summary>
        private DateTime f_Co_date = new DateTime();
        /// <summary>
        /// Index 3, ALPHA 6.
        /// </summary>
        private string f_Co_cusnum = "";
        /// <summary>
        /// Index 4 carries the widest ALPHA descriptor in the table, 60; indexes 4 to 7 are
        /// consecutive strings on ALPHA 60, 25, 15 and 8.
        /// </summary>
        private string f_Co_addr = "";
        private string f_Co_city = "";
        private string f_Co_state = "";
        private string f_Co_zip = "";
        /// <summary>
        /// Index 8 on ALPHA 30, followed by index 9 on ALPHA 8 and index 10 on ALPHA 3.
        /// </summary>
        private string f_Co_certificate = "";
        private string f_Co_source = "";
        private string f_Co_map_code = "";
        /// <summary>
        /// Index 11, an int on DECIMAL 3. It sits between the string at index 10 and the two ALPHA
        /// 3 strings at 12 and 13, so its wireToint call must stay between their wireTostring
        /// calls.
        /// </summary>
        private int f_Co_map_page;
        private string f_Co_map_x = "";
        private string f_Co_map_y = "";
        /// <summary>
        /// Indexes 14 and 15 share the ALPHA 12 descriptor shape.
        /// </summary>
        private string f_Co_phone = "";
        private string f_Co_fax = "";
        /// <summary>
        /// Index 16, the first decimal whose descriptor carries two numbers, DECIMAL 11 and 2. Like
        /// every decimal field it starts at 0m and is read with wireTodecimal, which is given no
        /// descriptor.
        /// </summary>
        private decimal f_Co_value;
        /// <summary>
        /// Index 17 uses the smaller DECIMAL 4, 2 descriptor, unlike the DECIMAL 11, 2 shape of the
        /// decimals at 16 and from 24 onward.
        /// </summary>
        private decimal f_Co_retent;
        /// <summary>
        /// Index 18, an int on DECIMAL 3.
        /// </summary>
        private int f_Co_retrel;
        /// <summary>
        /// Index 19, ALPHA 2.
        /// </summary>
        private string f_Co_terms = "";
        /// <summary>
        /// Second date field, index 20; wireToStruct passes fieldAttributes[20] when reading it, as
        /// it passes index 2 for the first.
        /// </summary>
        private DateTime f_Co_compl = new DateTime();
        /// <summary>
        /// Indexes 21 to 23 are three consecutive strings on ALPHA 50.
        /// </summary>
        private string f_Co_comm1 = "";
        private string f_Co_comm2 = "";
        private string f_Co_comm3 = "";
        /// <summary>
        /// Indexes 24 to 28 are five consecutive DECIMAL 11, 2 values, all read with wireTodecimal
        /// in this order.
        /// </summary>
        private decimal f_Co_varamt;
        private decimal f_Co_retamt;
        private decimal f_Co_retceiling;
        private decimal f_Co_inv_total;
        private decimal f_Co_released;
        /// <summary>
        /// Indexes 29 to 33 are five strings on ALPHA 3.
        /// </summary>
        private string f_Co_saletype = "";
        private string f_Co_opcentre = "";
        private string f_Co_district = "";
        private string f_Co_salescons = "";
        private string f_Co_csr = "";
        /// <summary>
        /// Index 34 on ALPHA 15, then the one-character ALPHA 1 fields at 35 and 36 and ALPHA 6 at
        /// 37.
        /// </summary>
        private string f_Co_house = "";
        private string f_Co_subjsale = "";
        private string f_Co_saveplan = "";
        private string f_Co_saleprom = "";
        /// <summary>
        /// Index 38, an int on DECIMAL 6, the same shape as index 0.
        /// </summary>
        private int f_Co_landid;
        /// <summary>
        /// Indexes 39 through 52 are all strings, on ALPHA 6, 6, 30, 12, 6, 30, 3, 3, 3, 1, 8, 6,
        /// 30 and 12 in that order.
        /// </summary>
        private string f_Co_council = "";
        private string f_Co_psolcode = "";
        private string f_Co_psolname = "";
        private string f_Co_psolphone = "";
        private string f_Co_lendcode = "";
        private string f_Co_lendbranch = "";
        private string f_Co_status = "";
        private string f_Co_bldgsupv = "";
        private string f_Co_servsupv = "";
        /// <summary>
        /// Index 48, ALPHA 1, encoded, read, compared and copied in the same way as the strings
        /// around it.
        /// </summary>
        private string f_Rd222a_001 = "";
        private string f_Co_lotno = "";
        private string f_Co_cmpnysol = "";
        private string f_Co_csolname = "";
        private string f_Co_csolphone = "";
        /// <summary>
        /// Index 53, an int on DECIMAL 1, the narrowest numeric descriptor in the table.
        /// </summary>
        private int f_Co_eventreg;
        /// <summary>
        /// Third date field, index 54; wireToStruct passes fieldAttributes[54] when reading it.
        /// </summary>
        private DateTime f_Co_dtcancel = new DateTime();
        private string f_Co_reason = "";
        private string f_Co_cnclcomnt = "";
        /// <summary>
        /// Index 57 on DECIMAL 11, 2, followed by the string at 58 and another DECIMAL 11, 2 at 59,
        /// so decimal and string reads alternate in this stretch.
        /// </summary>
        private decimal f_Co_duerefund;
        private string f_Co_chqrefund = "";
        private decimal f_Co_amtrefund;
        /// <summary>
        /// Fourth date field, index 60.
        /// </summary>
        private DateTime f_Co_datrefund = new DateTime();
        /// <summary>
        /// Indexes 61 and 62, both DECIMAL 11, 2.
        /// </summary>
        private decimal f_Co_inv_con;
        private decimal f_Co_inv_var;
        /// <summary>
        /// Index 63 on ALPHA 2 and index 64 on ALPHA 6.
        /// </summary>
        private string f_Co_saleterm = "";
        private string f_Rd222a_002 = "";
        /// <summary>
        /// Index 65, DECIMAL 11, 2. It is followed by an unbroken run of strings from 66 to 84 on
        /// ALPHA 15, 15, 15, 3, 6, 6, 1, 30, 30, 25, 15, 8, 15, 6, 30, 30, 25, 15 and 8.
        /// </summary>
        private decimal f_Co_listprc;
        private string f_Co_dp = "";
        private string f_Co_volume = "";
        private string f_Co_folio = "";
        private string f_Co_prgbillcd = "";
        private string f_Co_streetno = "";
        private string f_Co_salecent = "";
        private string f_Co_subpurflag = "";
        private string f_Co_subpurname = "";
        private string f_Co_lendaddr = "";
        private string f_Co_lendcity = "";
        private string f_Co_lendstate = "";
        private string f_Co_lendzip = "";
        private string f_Co_elevation = "";
        private string f_Co_ssstreetno = "";
        private string f_Co_ssaddr1 = "";
        private string f_Co_ssaddr2 = "";
        private string f_Co_sscity = "";
        private string f_Co_ssstate = "";
        private string f_Co_sspcode = "";
        /// <summary>
        /// Index 85, DECIMAL 11, 2, the field that ends that run of strings.
        /// </summary>
        private decimal f_Co_ssamount;
        /// <summary>
        /// Indexes 86 to 88 are strings on ALPHA 8, 3 and 2.
        /// </summary>
        private string f_Co_jobnum = "";
        private string f_Co_salegroup = "";
        private string f_Co_housedep = "";
        /// <summary>
        /// Index 89, an int on DECIMAL 3.
        /// </summary>
        private int f_Co_num_units;
        /// <summary>
        /// Index 90 on ALPHA 1, followed by three DECIMAL 11, 2 values at 91 to 93.
        /// </summary>
        private string f_Co_gst_code = "";
        private decimal f_Co_gst_co;
        private decimal f_Co_gst_var;
        private decimal f_Co_inv_gst;
        /// <summary>
        /// Indexes 94 to 101 are strings on ALPHA 20, 12, 12, 15, 3, 8, 17 and 20.
        /// </summary>
        private string f_Co_lendcontact = "";
        private string f_Co_lendphone = "";
        private string f_Co_lendfax = "";
        private string f_Co_lendref = "";
        private string f_Co_spadmin = "";
        private string f_Co_mjobnum = "";
        private string f_Rd222a_003 = "";
        private string f_Co_custpo = "";
        /// <summary>
        /// Index 102, an int on DECIMAL 3.
        /// </summary>
        private int f_Co_primcontact;
        /// <summary>
        /// Indexes 103 to 113 are strings on ALPHA 1, 6, 2, 1, 3, 6, 6, 20, 12, 9 and 16.
        /// </summary>
        private string f_Co_nocheckmeas = "";
        private string f_Co_project = "";
        private string f_Co_stage = "";
        private string f_Co_substage = "";
        private string f_Co_unit = "";
        private string f_Co_estate = "";
        private string f_Co_developer = "";
        private string f_Co_develcontact = "";
        private string f_Co_develphone = "";
        private string f_Co_alt_comp_code = "";
        private string f_Rd222a_004 = "";
        /// <summary>
        /// Indexes 114 to 117, four DECIMAL 11, 2 values.
        /// </summary>
        private decimal f_Co_pre_varamt;
        private decimal f_Co_pre_vargst;
        private decimal f_Co_uni_varamt;
        private decimal f_Co_uni_vargst;
        /// <summary>
        /// Index 118, an int on DECIMAL 6.
        /// </summary>
        private int f_Co_parent;
        /// <summary>
        /// Indexes 119 and 120 are DECIMAL 11, 2; strings follow at 121 (ALPHA 1), 122 (ALPHA 2)
        /// and 123 (ALPHA 1).
        /// </summary>
        private decimal f_Co_listprcincgst;
        private decimal f_Co_listprcgst;
        private string f_Co_listprcgstcd = "";
        private string f_Co_cust_satisf = "";
        private string f_Co_prompt_impr = "";
        /// <summary>
        /// Index 124 is a decimal on DECIMAL 5, 2, the only descriptor of that shape in the table.
        /// </summary>
        private decimal f_Co_ext_days;
        /// <summary>
        /// Index 125, an int on DECIMAL 6.
        /// </summary>
        private int f_Co_cross_ref;
        /// <summary>
        /// Indexes 126 and 127 are the only fields on DECIMAL 10, 7 descriptors; both are C#
        /// decimals read with wireTodecimal.
        /// </summary>
        private decimal f_Co_latitude;
        private decimal f_Co_longitude;
        /// <summary>
        /// Indexes 128 to 131 are strings on ALPHA 1, 1, 4 and 1.
        /// </summary>
        private string f_Co_inv_jobtrf = "";
        private string f_Co_active = "";
        private string f_Rd222a_005 = "";
        private string f_Co_syncstatus = "";
        /// <summary>
        /// Indexes 132 to 137 form two triples of the same shape: a string on ALPHA 12, a date on
        /// the yyyymmdd descriptor and an int on DECIMAL 9.
        /// </summary>
        private string f_Co_mod_user = "";
        private DateTime f_Co_mod_date = new DateTime();
        /// <summary>
        /// Index 134, an int on DECIMAL 9, read right after the date at 133.
        /// </summary>
        private int f_Co_mod_time;
        private string f_Co_cre_user = "";
        private DateTime f_Co_cre_date = new DateTime();
        /// <summary>
        /// Last data field, index 137; its reader is the final statement of wireToStruct and its
        /// encoding is the last one before the terminator in structToWire.
        /// </summary>
        private int f_Co_cre_time;
        /// <summary>
        /// Leaves every field at its initializer, so a new instance holds empty strings, zeros and
        /// DateTime.MinValue, and Changed is false.
        /// </summary>
        public Conhdra() { }
        /// <summary>
        /// Produces the full wire text for this record without touching any field or the change
        /// flag. The result is a fixed header, a decimal length, a '#', the body and a closing ';',
        /// where the body is the encoding of all 138 fields in wire order followed by '^'.
        /// </summary>
        public string structToWire()
        {
            // Outer builder for the header and frame; the body goes into its own builder so that
            // its length is known before it is placed behind the header.
            StringBuilder srb = new StringBuilder();
            // The 138 is the number of descriptors and fields sent, and the 1500 matches the size
            // on the class attribute; both are literals, so adding or removing a field needs this
            // text changed along with the table.
            srb.Append("ST[138]1500%");
            // Body builder; its final Length, which counts the trailing '^', becomes the number
            // written in front of the '#'.
            StringBuilder rb = new StringBuilder();
            // Each line hands one field and the descriptor at the same index to fieldToWire and
            // appends the text it returns; the C# type of the field picks the overload, so an int,
            // decimal, string and DateTime field each reach a different encoder.
            rb.Append(XFProtocol.fieldToWire(f_Co_contract, fieldAttributes[0]));
            rb.Append(XFProtocol.fieldToWire(f_Co_descr, fieldAttributes[1]));
            // Date fields are encoded with their INT, DATETIME, yyyymmdd descriptor; an unset date
            // is DateTime.MinValue, not an empty value.
            rb.Append(XFProtocol.fieldToWire(f_Co_date, fieldAttributes[2]));
            rb.Append(XFProtocol.fieldToWire(f_Co_cusnum, fieldAttributes[3]));
            rb.Append(XFProtocol.fieldToWire(f_Co_addr, fieldAttributes[4]));
            rb.Append(XFProtocol.fieldToWire(f_Co_city, fieldAttributes[5]));
            rb.Append(XFProtocol.fieldToWire(f_Co_state, fieldAttributes[6]));
            rb.Append(XFProtocol.fieldToWire(f_Co_zip, fieldAttributes[7]));
            rb.Append(XFProtocol.fieldToWire(f_Co_certificate, fieldAttributes[8]));
            rb.Append(XFProtocol.fieldToWire(f_Co_source, fieldAttributes[9]));
            rb.Append(XFProtocol.fieldToWire(f_Co_map_code, fieldAttributes[10]));
            // An int field passed with a DECIMAL 3 descriptor; whatever fieldToWire does with a
            // value wider than the descriptor applies here as for every numeric field.
            rb.Append(XFProtocol.fieldToWire(f_Co_map_page, fieldAttributes[11]));
            rb.Append(XFProtocol.fieldToWire(f_Co_map_x, fieldAttributes[12]));
            rb.Append(XFProtocol.fieldToWire(f_Co_map_y, fieldAttributes[13]));
            rb.Append(XFProtocol.fieldToWire(f_Co_phone, fieldAttributes[14]));
            rb.Append(XFProtocol.fieldToWire(f_Co_fax, fieldAttributes[15]));
            // First DECIMAL 11, 2 field; the descriptor, not the C# decimal, carries the two
            // numbers sent for it.
            rb.Append(XFProtocol.fieldToWire(f_Co_value, fieldAttributes[16]));
            rb.Append(XFProtocol.fieldToWire(f_Co_retent, fieldAttributes[17]));
            rb.Append(XFProtocol.fieldToWire(f_Co_retrel, fieldAttributes[18]));
            rb.Append(XFProtocol.fieldToWire(f_Co_terms, fieldAttributes[19]));
            rb.Append(XFProtocol.fieldToWire(f_Co_compl, fieldAttributes[20]));
            rb.Append(XFProtocol.fieldToWire(f_Co_comm1, fieldAttributes[21]));
            rb.Append(XFProtocol.fieldToWire(f_Co_comm2, fieldAttributes[22]));
            rb.Append(XFProtocol.fieldToWire(f_Co_comm3, fieldAttributes[23]));
            rb.Append(XFProtocol.fieldToWire(f_Co_varamt, fieldAttributes[24]));
            rb.Append(XFProtocol.fieldToWire(f_Co_retamt, fieldAttributes[25]));
            rb.Append(XFProtocol.fieldToWire(f_Co_retceiling, fieldAttributes[26]));
            rb.Append(XFProtocol.fieldToWire(f_Co_inv_total, fieldAttributes[27]));
            rb.Append(XFProtocol.fieldToWire(f_Co_released, fieldAttributes[28]));
            rb.Append(XFProtocol.fieldToWire(f_Co_saletype, fieldAttributes[29]));
            rb.Append(XFProtocol.fieldToWire(f_Co_opcentre, fieldAttributes[30]));
            rb.Append(XFProtocol.fieldToWire(f_Co_district, fieldAttributes[31]));
            rb.Append(XFProtocol.fieldToWire(f_Co_salescons, fieldAttributes[32]));
            rb.Append(XFProtocol.fieldToWire(f_Co_csr, fieldAttributes[33]));
            rb.Append(XFProtocol.fieldToWire(f_Co_house, fieldAttributes[34]));
            rb.Append(XFProtocol.fieldToWire(f_Co_subjsale, fieldAttributes[35]));
            rb.Append(XFProtocol.fieldToWire(f_Co_saveplan, fieldAttributes[36]));
            rb.Append(XFProtocol.fieldToWire(f_Co_saleprom, fieldAttributes[37]));
            rb.Append(XFProtocol.fieldToWire(f_Co_landid, fieldAttributes[38]));
            rb.Append(XFProtocol.fieldToWire(f_Co_council, fieldAttributes[39]));
            rb.Append(XFProtocol.fieldToWire(f_Co_psolcode, fieldAttributes[40]));
            rb.Append(XFProtocol.fieldToWire(f_Co_psolname, fieldAttributes[41]));
            rb.Append(XFProtocol.fieldToWire(f_Co_psolphone, fieldAttributes[42]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendcode, fieldAttributes[43]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendbranch, fieldAttributes[44]));
            rb.Append(XFProtocol.fieldToWire(f_Co_status, fieldAttributes[45]));
            rb.Append(XFProtocol.fieldToWire(f_Co_bldgsupv, fieldAttributes[46]));
            rb.Append(XFProtocol.fieldToWire(f_Co_servsupv, fieldAttributes[47]));
            // Index 48 is encoded here between the strings at 47 and 49; the wire order is this
            // sequence of Append calls, not the order of the properties.
            rb.Append(XFProtocol.fieldToWire(f_Rd222a_001, fieldAttributes[48]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lotno, fieldAttributes[49]));
            rb.Append(XFProtocol.fieldToWire(f_Co_cmpnysol, fieldAttributes[50]));
            rb.Append(XFProtocol.fieldToWire(f_Co_csolname, fieldAttributes[51]));
            rb.Append(XFProtocol.fieldToWire(f_Co_csolphone, fieldAttributes[52]));
            rb.Append(XFProtocol.fieldToWire(f_Co_eventreg, fieldAttributes[53]));
            rb.Append(XFProtocol.fieldToWire(f_Co_dtcancel, fieldAttributes[54]));
            rb.Append(XFProtocol.fieldToWire(f_Co_reason, fieldAttributes[55]));
            rb.Append(XFProtocol.fieldToWire(f_Co_cnclcomnt, fieldAttributes[56]));
            rb.Append(XFProtocol.fieldToWire(f_Co_duerefund, fieldAttributes[57]));
            rb.Append(XFProtocol.fieldToWire(f_Co_chqrefund, fieldAttributes[58]));
            rb.Append(XFProtocol.fieldToWire(f_Co_amtrefund, fieldAttributes[59]));
            rb.Append(XFProtocol.fieldToWire(f_Co_datrefund, fieldAttributes[60]));
            rb.Append(XFProtocol.fieldToWire(f_Co_inv_con, fieldAttributes[61]));
            rb.Append(XFProtocol.fieldToWire(f_Co_inv_var, fieldAttributes[62]));
            rb.Append(XFProtocol.fieldToWire(f_Co_saleterm, fieldAttributes[63]));
            rb.Append(XFProtocol.fieldToWire(f_Rd222a_002, fieldAttributes[64]));
            rb.Append(XFProtocol.fieldToWire(f_Co_listprc, fieldAttributes[65]));
            rb.Append(XFProtocol.fieldToWire(f_Co_dp, fieldAttributes[66]));
            rb.Append(XFProtocol.fieldToWire(f_Co_volume, fieldAttributes[67]));
            rb.Append(XFProtocol.fieldToWire(f_Co_folio, fieldAttributes[68]));
            rb.Append(XFProtocol.fieldToWire(f_Co_prgbillcd, fieldAttributes[69]));
            rb.Append(XFProtocol.fieldToWire(f_Co_streetno, fieldAttributes[70]));
            rb.Append(XFProtocol.fieldToWire(f_Co_salecent, fieldAttributes[71]));
            rb.Append(XFProtocol.fieldToWire(f_Co_subpurflag, fieldAttributes[72]));
            rb.Append(XFProtocol.fieldToWire(f_Co_subpurname, fieldAttributes[73]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendaddr, fieldAttributes[74]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendcity, fieldAttributes[75]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendstate, fieldAttributes[76]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendzip, fieldAttributes[77]));
            rb.Append(XFProtocol.fieldToWire(f_Co_elevation, fieldAttributes[78]));
            rb.Append(XFProtocol.fieldToWire(f_Co_ssstreetno, fieldAttributes[79]));
            rb.Append(XFProtocol.fieldToWire(f_Co_ssaddr1, fieldAttributes[80]));
            rb.Append(XFProtocol.fieldToWire(f_Co_ssaddr2, fieldAttributes[81]));
            rb.Append(XFProtocol.fieldToWire(f_Co_sscity, fieldAttributes[82]));
            rb.Append(XFProtocol.fieldToWire(f_Co_ssstate, fieldAttributes[83]));
            rb.Append(XFProtocol.fieldToWire(f_Co_sspcode, fieldAttributes[84]));
            rb.Append(XFProtocol.fieldToWire(f_Co_ssamount, fieldAttributes[85]));
            rb.Append(XFProtocol.fieldToWire(f_Co_jobnum, fieldAttributes[86]));
            rb.Append(XFProtocol.fieldToWire(f_Co_salegroup, fieldAttributes[87]));
            rb.Append(XFProtocol.fieldToWire(f_Co_housedep, fieldAttributes[88]));
            rb.Append(XFProtocol.fieldToWire(f_Co_num_units, fieldAttributes[89]));
            rb.Append(XFProtocol.fieldToWire(f_Co_gst_code, fieldAttributes[90]));
            rb.Append(XFProtocol.fieldToWire(f_Co_gst_co, fieldAttributes[91]));
            rb.Append(XFProtocol.fieldToWire(f_Co_gst_var, fieldAttributes[92]));
            rb.Append(XFProtocol.fieldToWire(f_Co_inv_gst, fieldAttributes[93]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendcontact, fieldAttributes[94]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendphone, fieldAttributes[95]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendfax, fieldAttributes[96]));
            rb.Append(XFProtocol.fieldToWire(f_Co_lendref, fieldAttributes[97]));
            rb.Append(XFProtocol.fieldToWire(f_Co_spadmin, fieldAttributes[98]));
            rb.Append(XFProtocol.fieldToWire(f_Co_mjobnum, fieldAttributes[99]));
            rb.Append(XFProtocol.fieldToWire(f_Rd222a_003, fieldAttributes[100]));
            rb.Append(XFProtocol.fieldToWire(f_Co_custpo, fieldAttributes[101]));
            rb.Append(XFProtocol.fieldToWire(f_Co_primcontact, fieldAttributes[102]));
            rb.Append(XFProtocol.fieldToWire(f_Co_nocheckmeas, fieldAttributes[103]));
            rb.Append(XFProtocol.fieldToWire(f_Co_project, fieldAttributes[104]));
            rb.Append(XFProtocol.fieldToWire(f_Co_stage, fieldAttributes[105]));
            rb.Append(XFProtocol.fieldToWire(f_Co_substage, fieldAttributes[106]));
            rb.Append(XFProtocol.fieldToWire(f_Co_unit, fieldAttributes[107]));
            rb.Append(XFProtocol.fieldToWire(f_Co_estate, fieldAttributes[108]));
            rb.Append(XFProtocol.fieldToWire(f_Co_developer, fieldAttributes[109]));
            rb.Append(XFProtocol.fieldToWire(f_Co_develcontact, fieldAttributes[110]));
            rb.Append(XFProtocol.fieldToWire(f_Co_develphone, fieldAttributes[111]));
            rb.Append(XFProtocol.fieldToWire(f_Co_alt_comp_code, fieldAttributes[112]));
            rb.Append(XFProtocol.fieldToWire(f_Rd222a_004, fieldAttributes[113]));
            rb.Append(XFProtocol.fieldToWire(f_Co_pre_varamt, fieldAttributes[114]));
            rb.Append(XFProtocol.fieldToWire(f_Co_pre_vargst, fieldAttributes[115]));
            rb.Append(XFProtocol.fieldToWire(f_Co_uni_varamt, fieldAttributes[116]));
            rb.Append(XFProtocol.fieldToWire(f_Co_uni_vargst, fieldAttributes[117]));
            rb.Append(XFProtocol.fieldToWire(f_Co_parent, fieldAttributes[118]));
            rb.Append(XFProtocol.fieldToWire(f_Co_listprcincgst, fieldAttributes[119]));
            rb.Append(XFProtocol.fieldToWire(f_Co_listprcgst, fieldAttributes[120]));
            rb.Append(XFProtocol.fieldToWire(f_Co_listprcgstcd, fieldAttributes[121]));
            rb.Append(XFProtocol.fieldToWire(f_Co_cust_satisf, fieldAttributes[122]));
            rb.Append(XFProtocol.fieldToWire(f_Co_prompt_impr, fieldAttributes[123]));
            rb.Append(XFProtocol.fieldToWire(f_Co_ext_days, fieldAttributes[124]));
            rb.Append(XFProtocol.fieldToWire(f_Co_cross_ref, fieldAttributes[125]));
            // The two DECIMAL 10, 7 fields at 126 and 127 are sent back to back.
            rb.Append(XFProtocol.fieldToWire(f_Co_latitude, fieldAttributes[126]));
            rb.Append(XFProtocol.fieldToWire(f_Co_longitude, fieldAttributes[127]));
            rb.Append(XFProtocol.fieldToWire(f_Co_inv_jobtrf, fieldAttributes[128]));
            rb.Append(XFProtocol.fieldToWire(f_Co_active, fieldAttributes[129]));
            rb.Append(XFProtocol.fieldToWire(f_Rd222a_005, fieldAttributes[130]));
            rb.Append(XFProtocol.fieldToWire(f_Co_syncstatus, fieldAttributes[131]));
            rb.Append(XFProtocol.fieldToWire(f_Co_mod_user, fieldAttributes[132]));
            rb.Append(XFProtocol.fieldToWire(f_Co_mod_date, fieldAttributes[133]));
            rb.Append(XFProtocol.fieldToWire(f_Co_mod_time, fieldAttributes[134]));
            rb.Append(XFProtocol.fieldToWire(f_Co_cre_user, fieldAttributes[135]));
            rb.Append(XFProtocol.fieldToWire(f_Co_cre_date, fieldAttributes[136]));
            // Final field append; after it rb holds all 138 encodings.
            rb.Append(XFProtocol.fieldToWire(f_Co_cre_time, fieldAttributes[137]));
            // Terminator for the body; it is appended before the length is taken, so it counts
            // toward the number in the frame.
            rb.Append("^");
            // Frames the body as length, '#', body and ';'. For example, if the 138 encodings plus
            // the '^' come to 1234 characters, the whole result reads "ST[138]1500%1234#" followed
            // by those 1234 characters and a ';'. The empty-string prefix makes the addition
            // produce the length as decimal text.
            srb.Append("" + rb.Length + "#" + rb.ToString() + ";");
            // The returned string is a fresh value each call.
            return srb.ToString();
        }
        /// <summary>
        /// Fills every data field from a reply message, reading in exactly the order structToWire
        /// writes. Only the message is passed to each reader call (plus a descriptor for dates), so
        /// the sequence of calls alone pairs wire values with fields: a reader added, dropped or
        /// moved shifts every later field. Fields are assigned directly, bypassing the setters, so
        /// Changed keeps whatever value it had before.
        /// </summary>
        public void wireToStruct(SynMessage reply)
        {
            // Index 0 comes back as an int through wireToint, matching the int passed to
            // fieldToWire when sending.
            f_Co_contract = XFProtocol.wireToint(reply); ;
            // Strings are read with wireTostring and no descriptor.
            f_Co_descr = XFProtocol.wireTostring(reply); ;
            // Date reads receive their descriptor, here fieldAttributes[2], the only per-field
            // information any reader is given.
            f_Co_date = XFProtocol.wireToDateTime(reply, fieldAttributes[2]); ;
            f_Co_cusnum = XFProtocol.wireTostring(reply); ;
            f_Co_addr = XFProtocol.wireTostring(reply); ;
            f_Co_city = XFProtocol.wireTostring(reply); ;
            f_Co_state = XFProtocol.wireTostring(reply); ;
            f_Co_zip = XFProtocol.wireTostring(reply); ;
            f_Co_certificate = XFProtocol.wireTostring(reply); ;
            f_Co_source = XFProtocol.wireTostring(reply); ;
            f_Co_map_code = XFProtocol.wireTostring(reply); ;
            // The int at index 11 is read between the strings at 10 and 12, matching its place in
            // structToWire.
            f_Co_map_page = XFProtocol.wireToint(reply); ;
            f_Co_map_x = XFProtocol.wireTostring(reply); ;
            f_Co_map_y = XFProtocol.wireTostring(reply); ;
            f_Co_phone = XFProtocol.wireTostring(reply); ;
            f_Co_fax = XFProtocol.wireTostring(reply); ;
            // Decimals come back through wireTodecimal with no descriptor, so the two numbers in
            // their descriptors are not consulted on this side.
            f_Co_value = XFProtocol.wireTodecimal(reply); ;
            f_Co_retent = XFProtocol.wireTodecimal(reply); ;
            f_Co_retrel = XFProtocol.wireToint(reply); ;
            f_Co_terms = XFProtocol.wireTostring(reply); ;
            // Second date, read with fieldAttributes[20].
            f_Co_compl = XFProtocol.wireToDateTime(reply, fieldAttributes[20]); ;
            f_Co_comm1 = XFProtocol.wireTostring(reply); ;
            f_Co_comm2 = XFProtocol.wireTostring(reply); ;
            f_Co_comm3 = XFProtocol.wireTostring(reply); ;
            f_Co_varamt = XFProtocol.wireTodecimal(reply); ;
            f_Co_retamt = XFProtocol.wireTodecimal(reply); ;
            f_Co_retceiling = XFProtocol.wireTodecimal(reply); ;
            f_Co_inv_total = XFProtocol.wireTodecimal(reply); ;
            f_Co_released = XFProtocol.wireTodecimal(reply); ;
            f_Co_saletype = XFProtocol.wireTostring(reply); ;
            f_Co_opcentre = XFProtocol.wireTostring(reply); ;
            f_Co_district = XFProtocol.wireTostring(reply); ;
            f_Co_salescons = XFProtocol.wireTostring(reply); ;
            f_Co_csr = XFProtocol.wireTostring(reply); ;
            f_Co_house = XFProtocol.wireTostring(reply); ;
            f_Co_subjsale = XFProtocol.wireTostring(reply); ;
            f_Co_saveplan = XFProtocol.wireTostring(reply); ;
            f_Co_saleprom = XFProtocol.wireTostring(reply); ;
            f_Co_landid = XFProtocol.wireToint(reply); ;
            f_Co_council = XFProtocol.wireTostring(reply); ;
            f_Co_psolcode = XFProtocol.wireTostring(reply); ;
            f_Co_psolname = XFProtocol.wireTostring(reply); ;
            f_Co_psolphone = XFProtocol.wireTostring(reply); ;
            f_Co_lendcode = XFProtocol.wireTostring(reply); ;
            f_Co_lendbranch = XFProtocol.wireTostring(reply); ;
            f_Co_status = XFProtocol.wireTostring(reply); ;
            f_Co_bldgsupv = XFProtocol.wireTostring(reply); ;
            f_Co_servsupv = XFProtocol.wireTostring(reply); ;
            // Index 48, read between the strings at 47 and 49, as it was sent.
            f_Rd222a_001 = XFProtocol.wireTostring(reply); ;
            f_Co_lotno = XFProtocol.wireTostring(reply); ;
            f_Co_cmpnysol = XFProtocol.wireTostring(reply); ;
            f_Co_csolname = XFProtocol.wireTostring(reply); ;
            f_Co_csolphone = XFProtocol.wireTostring(reply); ;
            f_Co_eventreg = XFProtocol.wireToint(reply); ;
            // Date at index 54, read with its own descriptor.
            f_Co_dtcancel = XFProtocol.wireToDateTime(reply, fieldAttributes[54]); ;
            f_Co_reason = XFProtocol.wireTostring(reply); ;
            f_Co_cnclcomnt = XFProtocol.wireTostring(reply); ;
            f_Co_duerefund = XFProtocol.wireTodecimal(reply); ;
            f_Co_chqrefund = XFProtocol.wireTostring(reply); ;
            f_Co_amtrefund = XFProtocol.wireTodecimal(reply); ;
            // Date at index 60, read with its own descriptor.
            f_Co_datrefund = XFProtocol.wireToDateTime(reply, fieldAttributes[60]); ;
            f_Co_inv_con = XFProtocol.wireTodecimal(reply); ;
            f_Co_inv_var = XFProtocol.wireTodecimal(reply); ;
            f_Co_saleterm = XFProtocol.wireTostring(reply); ;
            f_Rd222a_002 = XFProtocol.wireTostring(reply); ;
            f_Co_listprc = XFProtocol.wireTodecimal(reply); ;
            f_Co_dp = XFProtocol.wireTostring(reply); ;
            f_Co_volume = XFProtocol.wireTostring(reply); ;
            f_Co_folio = XFProtocol.wireTostring(reply); ;
            f_Co_prgbillcd = XFProtocol.wireTostring(reply); ;
            f_Co_streetno = XFProtocol.wireTostring(reply); ;
            f_Co_salecent = XFProtocol.wireTostring(reply); ;
            f_Co_subpurflag = XFProtocol.wireTostring(reply); ;
            f_Co_subpurname = XFProtocol.wireTostring(reply); ;
            f_Co_lendaddr = XFProtocol.wireTostring(reply); ;
            f_Co_lendcity = XFProtocol.wireTostring(reply); ;
            f_Co_lendstate = XFProtocol.wireTostring(reply); ;
            f_Co_lendzip = XFProtocol.wireTostring(reply); ;
            f_Co_elevation = XFProtocol.wireTostring(reply); ;
            f_Co_ssstreetno = XFProtocol.wireTostring(reply); ;
            f_Co_ssaddr1 = XFProtocol.wireTostring(reply); ;
            f_Co_ssaddr2 = XFProtocol.wireTostring(reply); ;
            f_Co_sscity = XFProtocol.wireTostring(reply); ;
            f_Co_ssstate = XFProtocol.wireTostring(reply); ;
            f_Co_sspcode = XFProtocol.wireTostring(reply); ;
            f_Co_ssamount = XFProtocol.wireTodecimal(reply); ;
            f_Co_jobnum = XFProtocol.wireTostring(reply); ;
            f_Co_salegroup = XFProtocol.wireTostring(reply); ;
            f_Co_housedep = XFProtocol.wireTostring(reply); ;
            // The int at index 89 sits between strings at 88 and 90.
            f_Co_num_units = XFProtocol.wireToint(reply); ;
            f_Co_gst_code = XFProtocol.wireTostring(reply); ;
            f_Co_gst_co = XFProtocol.wireTodecimal(reply); ;
            f_Co_gst_var = XFProtocol.wireTodecimal(reply); ;
            f_Co_inv_gst = XFProtocol.wireTodecimal(reply); ;
            f_Co_lendcontact = XFProtocol.wireTostring(reply); ;
            f_Co_lendphone = XFProtocol.wireTostring(reply); ;
            f_Co_lendfax = XFProtocol.wireTostring(reply); ;
            f_Co_lendref = XFProtocol.wireTostring(reply); ;
            f_Co_spadmin = XFProtocol.wireTostring(reply); ;
            f_Co_mjobnum = XFProtocol.wireTostring(reply); ;
            f_Rd222a_003 = XFProtocol.wireTostring(reply); ;
            f_Co_custpo = XFProtocol.wireTostring(reply); ;
            f_Co_primcontact = XFProtocol.wireToint(reply); ;
            f_Co_nocheckmeas = XFProtocol.wireTostring(reply); ;
            f_Co_project = XFProtocol.wireTostring(reply); ;
            f_Co_stage = XFProtocol.wireTostring(reply); ;
            f_Co_substage = XFProtocol.wireTostring(reply); ;
            f_Co_unit = XFProtocol.wireTostring(reply); ;
            f_Co_estate = XFProtocol.wireTostring(reply); ;
            f_Co_developer = XFProtocol.wireTostring(reply); ;
            f_Co_develcontact = XFProtocol.wireTostring(reply); ;
            f_Co_develphone = XFProtocol.wireTostring(reply); ;
            f_Co_alt_comp_code = XFProtocol.wireTostring(reply); ;
            f_Rd222a_004 = XFProtocol.wireTostring(reply); ;
            f_Co_pre_varamt = XFProtocol.wireTodecimal(reply); ;
            f_Co_pre_vargst = XFProtocol.wireTodecimal(reply); ;
            f_Co_uni_varamt = XFProtocol.wireTodecimal(reply); ;
            f_Co_uni_vargst = XFProtocol.wireTodecimal(reply); ;
            f_Co_parent = XFProtocol.wireToint(reply); ;
            f_Co_listprcincgst = XFProtocol.wireTodecimal(reply); ;
            f_Co_listprcgst = XFProtocol.wireTodecimal(reply); ;
            f_Co_listprcgstcd = XFProtocol.wireTostring(reply); ;
            f_Co_cust_satisf = XFProtocol.wireTostring(reply); ;
            f_Co_prompt_impr = XFProtocol.wireTostring(reply); ;
            f_Co_ext_days = XFProtocol.wireTodecimal(reply); ;
            f_Co_cross_ref = XFProtocol.wireToint(reply); ;
            // Indexes 126 and 127 are read as decimals back to back.
            f_Co_latitude = XFProtocol.wireTodecimal(reply); ;
            f_Co_longitude = XFProtocol.wireTodecimal(reply); ;
            f_Co_inv_jobtrf = XFProtocol.wireTostring(reply); ;
            f_Co_active = XFProtocol.wireTostring(reply); ;
            f_Rd222a_005 = XFProtocol.wireTostring(reply); ;
            f_Co_syncstatus = XFProtocol.wireTostring(reply); ;
            f_Co_mod_user = XFProtocol.wireTostring(reply); ;
            // Date at index 133, read with its own descriptor.
            f_Co_mod_date = XFProtocol.wireToDateTime(reply, fieldAttributes[133]); ;
            f_Co_mod_time = XFProtocol.wireToint(reply); ;
            f_Co_cre_user = XFProtocol.wireTostring(reply); ;
            // Date at index 136, the last one read with a descriptor.
            f_Co_cre_date = XFProtocol.wireToDateTime(reply, fieldAttributes[136]); ;
            // Final read, index 137.
            f_Co_cre_time = XFProtocol.wireToint(reply); ;
        }
        /// <summary>
        /// Compares this record with another by reading each property in the same order as the wire
        /// layout and returns false at the first one that differs, true only if all match. str must
        /// not be null, since its first property is read at once. A null string property on this
        /// instance makes its Equals call throw, while a null on str's side just gives false. This
        /// is an overload taking Conhdra, so calls typed as object use the inherited reference
        /// equality instead.
        /// </summary>
        public Boolean Equals(Conhdra str)
        {
            // Starts true and is only ever set to false just before returning, so reaching the end
            // means no comparison failed.
            Boolean equals = true;
            // int.Equals compares values, so a contract number of 5 matches only 5.
            if (!Co_contract.Equals(str.Co_contract))
            {
                // Reached when the first property differs; the remaining properties are not
                // checked.
                equals = false;
                // Early return on the first mismatch; the value returned is always false on these
                // paths.
                return equals;
            }if (!Co_descr.Equals(str.Co_descr))
            {
                // String comparisons use string.Equals, which is ordinal and case-sensitive, so
                // "abc" and "ABC" count as different.
                equals = false;
                return equals;
            }if (!Co_date.Equals(str.Co_date))
            {
                // DateTime.Equals compares tick counts, so two dates a single tick apart stop the
                // comparison here.
                equals = false;
                return equals;
            }if (!Co_cusnum.Equals(str.Co_cusnum))
            {
                equals = false;
                return equals;
            }if (!Co_addr.Equals(str.Co_addr))
            {
                equals = false;
                return equals;
            }if (!Co_city.Equals(str.Co_city))
            {
                equals = false;
                return equals;
            }if (!Co_state.Equals(str.Co_state))
            {
                equals = false;
                return equals;
            }if (!Co_zip.Equals(str.Co_zip))
            {
                equals = false;
                return equals;
            }if (!Co_certificate.Equals(str.Co_certificate))
            {
                equals = false;
                return equals;
            }if (!Co_source.Equals(str.Co_source))
            {
                equals = false;
                return equals;
            }if (!Co_map_code.Equals(str.Co_map_code))
            {
                equals = false;
                return equals;
            }if (!Co_map_page.Equals(str.Co_map_page))
            {
                equals = false;
                return equals;
            }if (!Co_map_x.Equals(str.Co_map_x))
            {
                equals = false;
                return equals;
            }if (!Co_map_y.Equals(str.Co_map_y))
            {
                equals = false;
                return equals;
            }if (!Co_phone.Equals(str.Co_phone))
            {
                equals = false;
                return equals;
            }if (!Co_fax.Equals(str.Co_fax))
            {
                equals = false;
                return equals;
            }if (!Co_value.Equals(str.Co_value))
            {
                // decimal.Equals compares numeric value, so 1.5m and 1.50m are equal here even
                // though they carry a different scale.
                equals = false;
                return equals;
            }if (!Co_retent.Equals(str.Co_retent))
            {
                equals = false;
                return equals;
            }if (!Co_retrel.Equals(str.Co_retrel))
            {
                equals = false;
                return equals;
            }if (!Co_terms.Equals(str.Co_terms))
            {
                equals = false;
                return equals;
            }if (!Co_compl.Equals(str.Co_compl))
            {
                equals = false;
                return equals;
            }if (!Co_comm1.Equals(str.Co_comm1))
            {
                equals = false;
                return equals;
            }if (!Co_comm2.Equals(str.Co_comm2))
            {
                equals = false;
                return equals;
            }if (!Co_comm3.Equals(str.Co_comm3))
            {
                equals = false;
                return equals;
            }if (!Co_varamt.Equals(str.Co_varamt))
            {
                equals = false;
                return equals;
            }if (!Co_retamt.Equals(str.Co_retamt))
            {
                equals = false;
                return equals;
            }if (!Co_retceiling.Equals(str.Co_retceiling))
            {
                equals = false;
                return equals;
            }if (!Co_inv_total.Equals(str.Co_inv_total))
            {
                equals = false;
                return equals;
            }if (!Co_released.Equals(str.Co_released))
            {
                equals = false;
                return equals;
            }if (!Co_saletype.Equals(str.Co_saletype))
            {
                equals = false;
                return equals;
            }if (!Co_opcentre.Equals(str.Co_opcentre))
            {
                equals = false;
                return equals;
            }if (!Co_district.Equals(str.Co_district))
            {
                equals = false;
                return equals;
            }if (!Co_salescons.Equals(str.Co_salescons))
            {
                equals = false;
                return equals;
            }if (!Co_csr.Equals(str.Co_csr))
            {
                equals = false;
                return equals;
            }if (!Co_house.Equals(str.Co_house))
            {
                equals = false;
                return equals;
            }if (!Co_subjsale.Equals(str.Co_subjsale))
            {
                equals = false;
                return equals;
            }if (!Co_saveplan.Equals(str.Co_saveplan))
            {
                equals = false;
                return equals;
            }if (!Co_saleprom.Equals(str.Co_saleprom))
            {
                equals = false;
                return equals;
            }if (!Co_landid.Equals(str.Co_landid))
            {
                equals = false;
                return equals;
            }if (!Co_council.Equals(str.Co_council))
            {
                equals = false;
                return equals;
            }if (!Co_psolcode.Equals(str.Co_psolcode))
            {
                equals = false;
                return equals;
            }if (!Co_psolname.Equals(str.Co_psolname))
            {
                equals = false;
                return equals;
            }if (!Co_psolphone.Equals(str.Co_psolphone))
            {
                equals = false;
                return equals;
            }if (!Co_lendcode.Equals(str.Co_lendcode))
            {
                equals = false;
                return equals;
            }if (!Co_lendbranch.Equals(str.Co_lendbranch))
            {
                equals = false;
                return equals;
            }if (!Co_status.Equals(str.Co_status))
            {
                equals = false;
                return equals;
            }if (!Co_bldgsupv.Equals(str.Co_bldgsupv))
            {
                equals = false;
                return equals;
            }if (!Co_servsupv.Equals(str.Co_servsupv))
            {
                equals = false;
                return equals;
            }if (!Rd222a_001.Equals(str.Rd222a_001))
            {
                // Index 48 is checked in the same position it takes on the wire.
                equals = false;
                return equals;
            }if (!Co_lotno.Equals(str.Co_lotno))
            {
                equals = false;
                return equals;
            }if (!Co_cmpnysol.Equals(str.Co_cmpnysol))
            {
                equals = false;
                return equals;
            }if (!Co_csolname.Equals(str.Co_csolname))
            {
                equals = false;
                return equals;
            }if (!Co_csolphone.Equals(str.Co_csolphone))
            {
                equals = false;
                return equals;
            }if (!Co_eventreg.Equals(str.Co_eventreg))
            {
                equals = false;
                return equals;
            }if (!Co_dtcancel.Equals(str.Co_dtcancel))
            {
                equals = false;
                return equals;
            }if (!Co_reason.Equals(str.Co_reason))
            {
                equals = false;
                return equals;
            }if (!Co_cnclcomnt.Equals(str.Co_cnclcomnt))
            {
                equals = false;
                return equals;
            }if (!Co_duerefund.Equals(str.Co_duerefund))
            {
                equals = false;
                return equals;
            }if (!Co_chqrefund.Equals(str.Co_chqrefund))
            {
                equals = false;
                return equals;
            }if (!Co_amtrefund.Equals(str.Co_amtrefund))
            {
                equals = false;
                return equals;
            }if (!Co_datrefund.Equals(str.Co_datrefund))
            {
                equals = false;
                return equals;
            }if (!Co_inv_con.Equals(str.Co_inv_con))
            {
                equals = false;
                return equals;
            }if (!Co_inv_var.Equals(str.Co_inv_var))
            {
                equals = false;
                return equals;
            }if (!Co_saleterm.Equals(str.Co_saleterm))
            {
                equals = false;
                return equals;
            }if (!Rd222a_002.Equals(str.Rd222a_002))
            {
                equals = false;
                return equals;
            }if (!Co_listprc.Equals(str.Co_listprc))
            {
                equals = false;
                return equals;
            }if (!Co_dp.Equals(str.Co_dp))
            {
                equals = false;
                return equals;
            }if (!Co_volume.Equals(str.Co_volume))
            {
                equals = false;
                return equals;
            }if (!Co_folio.Equals(str.Co_folio))
            {
                equals = false;
                return equals;
            }if (!Co_prgbillcd.Equals(str.Co_prgbillcd))
            {
                equals = false;
                return equals;
            }if (!Co_streetno.Equals(str.Co_streetno))
            {
                equals = false;
                return equals;
            }if (!Co_salecent.Equals(str.Co_salecent))
            {
                equals = false;
                return equals;
            }if (!Co_subpurflag.Equals(str.Co_subpurflag))
            {
                equals = false;
                return equals;
            }if (!Co_subpurname.Equals(str.Co_subpurname))
            {
                equals = false;
                return equals;
            }if (!Co_lendaddr.Equals(str.Co_lendaddr))
            {
                equals = false;
                return equals;
            }if (!Co_lendcity.Equals(str.Co_lendcity))
            {
                equals = false;
                return equals;
            }if (!Co_lendstate.Equals(str.Co_lendstate))
            {
                equals = false;
                return equals;
            }if (!Co_lendzip.Equals(str.Co_lendzip))
            {
                equals = false;
                return equals;
            }if (!Co_elevation.Equals(str.Co_elevation))
            {
                equals = false;
                return equals;
            }if (!Co_ssstreetno.Equals(str.Co_ssstreetno))
            {
                equals = false;
                return equals;
            }if (!Co_ssaddr1.Equals(str.Co_ssaddr1))
            {
                equals = false;
                return equals;
            }if (!Co_ssaddr2.Equals(str.Co_ssaddr2))
            {
                equals = false;
                return equals;
            }if (!Co_sscity.Equals(str.Co_sscity))
            {
                equals = false;
                return equals;
            }if (!Co_ssstate.Equals(str.Co_ssstate))
            {
                equals = false;
                return equals;
            }if (!Co_sspcode.Equals(str.Co_sspcode))
            {
                equals = false;
                return equals;
            }if (!Co_ssamount.Equals(str.Co_ssamount))
            {
                equals = false;
                return equals;
            }if (!Co_jobnum.Equals(str.Co_jobnum))
            {
                equals = false;
                return equals;
            }if (!Co_salegroup.Equals(str.Co_salegroup))
            {
                equals = false;
                return equals;
            }if (!Co_housedep.Equals(str.Co_housedep))
            {
                equals = false;
                return equals;
            }if (!Co_num_units.Equals(str.Co_num_units))
            {
                equals = false;
                return equals;
            }if (!Co_gst_code.Equals(str.Co_gst_code))
            {
                equals = false;
                return equals;
            }if (!Co_gst_co.Equals(str.Co_gst_co))
            {
                equals = false;
                return equals;
            }if (!Co_gst_var.Equals(str.Co_gst_var))
            {
                equals = false;
                return equals;
            }if (!Co_inv_gst.Equals(str.Co_inv_gst))
            {
                equals = false;
                return equals;
            }if (!Co_lendcontact.Equals(str.Co_lendcontact))
            {
                equals = false;
                return equals;
            }if (!Co_lendphone.Equals(str.Co_lendphone))
            {
                equals = false;
                return equals;
            }if (!Co_lendfax.Equals(str.Co_lendfax))
            {
                equals = false;
                return equals;
            }if (!Co_lendref.Equals(str.Co_lendref))
            {
                equals = false;
                return equals;
            }if (!Co_spadmin.Equals(str.Co_spadmin))
            {
                equals = false;
                return equals;
            }if (!Co_mjobnum.Equals(str.Co_mjobnum))
            {
                equals = false;
                return equals;
            }if (!Rd222a_003.Equals(str.Rd222a_003))
            {
                equals = false;
                return equals;
            }if (!Co_custpo.Equals(str.Co_custpo))
            {
                equals = false;
                return equals;
            }if (!Co_primcontact.Equals(str.Co_primcontact))
            {
                equals = false;
                return equals;
            }if (!Co_nocheckmeas.Equals(str.Co_nocheckmeas))
            {
                equals = false;
                return equals;
            }if (!Co_project.Equals(str.Co_project))
            {
                equals = false;
                return equals;
            }if (!Co_stage.Equals(str.Co_stage))
            {
                equals = false;
                return equals;
            }if (!Co_substage.Equals(str.Co_substage))
            {
                equals = false;
                return equals;
            }if (!Co_unit.Equals(str.Co_unit))
            {
                equals = false;
                return equals;
            }if (!Co_estate.Equals(str.Co_estate))
            {
                equals = false;
                return equals;
            }if (!Co_developer.Equals(str.Co_developer))
            {
                equals = false;
                return equals;
            }if (!Co_develcontact.Equals(str.Co_develcontact))
            {
                equals = false;
                return equals;
            }if (!Co_develphone.Equals(str.Co_develphone))
            {
                equals = false;
                return equals;
            }if (!Co_alt_comp_code.Equals(str.Co_alt_comp_code))
            {
                equals = false;
                return equals;
            }if (!Rd222a_004.Equals(str.Rd222a_004))
            {
                equals = false;
                return equals;
            }if (!Co_pre_varamt.Equals(str.Co_pre_varamt))
            {
                equals = false;
                return equals;
            }if (!Co_pre_vargst.Equals(str.Co_pre_vargst))
            {
                equals = false;
                return equals;
            }if (!Co_uni_varamt.Equals(str.Co_uni_varamt))
            {
                equals = false;
                return equals;
            }if (!Co_uni_vargst.Equals(str.Co_uni_vargst))
            {
                equals = false;
                return equals;
            }if (!Co_parent.Equals(str.Co_parent))
            {
                equals = false;
                return equals;
            }if (!Co_listprcincgst.Equals(str.Co_listprcincgst))
            {
                equals = false;
                return equals;
            }if (!Co_listprcgst.Equals(str.Co_listprcgst))
            {
                equals = false;
                return equals;
            }if (!Co_listprcgstcd.Equals(str.Co_listprcgstcd))
            {
                equals = false;
                return equals;
            }if (!Co_cust_satisf.Equals(str.Co_cust_satisf))
            {
                equals = false;
                return equals;
            }if (!Co_prompt_impr.Equals(str.Co_prompt_impr))
            {
                equals = false;
                return equals;
            }if (!Co_ext_days.Equals(str.Co_ext_days))
            {
                equals = false;
                return equals;
            }if (!Co_cross_ref.Equals(str.Co_cross_ref))
            {
                equals = false;
                return equals;
            }if (!Co_latitude.Equals(str.Co_latitude))
            {
                // The latitude and longitude decimals are compared by value like every other
                // decimal.
                equals = false;
                return equals;
            }if (!Co_longitude.Equals(str.Co_longitude))
            {
                equals = false;
                return equals;
            }if (!Co_inv_jobtrf.Equals(str.Co_inv_jobtrf))
            {
                equals = false;
                return equals;
            }if (!Co_active.Equals(str.Co_active))
            {
                equals = false;
                return equals;
            }if (!Rd222a_005.Equals(str.Rd222a_005))
            {
                equals = false;
                return equals;
            }if (!Co_syncstatus.Equals(str.Co_syncstatus))
            {
                equals = false;
                return equals;
            }if (!Co_mod_user.Equals(str.Co_mod_user))
            {
                equals = false;
                return equals;
            }if (!Co_mod_date.Equals(str.Co_mod_date))
            {
                equals = false;
                return equals;
            }if (!Co_mod_time.Equals(str.Co_mod_time))
            {
                equals = false;
                return equals;
            }if (!Co_cre_user.Equals(str.Co_cre_user))
            {
                equals = false;
                return equals;
            }if (!Co_cre_date.Equals(str.Co_cre_date))
            {
                equals = false;
                return equals;
            }if (!Co_cre_time.Equals(str.Co_cre_time))
            {
                // Reached only when the last property, the one at index 137, differs.
                equals = false;
                return equals;
            }
            // Every property matched; equals is still true here.
            return equals;
        }
        /// <summary>
        /// Shared change flag for the whole record. Any setter that sees a different value sets it
        /// to true; nothing in this class clears it, wireToStruct does not touch it, and Clone
        /// leaves the copy's flag false.
        /// </summary>
        bool m_changed;
        /// <summary>
        /// Value-type setters compare with Equals before storing: with the field at 5, assigning 5
        /// leaves the flag as it was and assigning 6 sets it. The value is stored in both cases.
        /// </summary>
        public int Co_contract { get { return f_Co_contract; } set { if (!f_Co_contract.Equals(value)) { m_changed = true; } f_Co_contract = value; } }
        /// <summary>
        /// String setters treat a null current value as a change, whatever is assigned. Otherwise
        /// the old value's Equals decides: with "ABC" stored, assigning "ABC" leaves the flag,
        /// while "abc" or null sets it. With null stored, assigning null also sets it.
        /// </summary>
        public string Co_descr { get { return f_Co_descr; } set { if (f_Co_descr == null) { m_changed = true; } else if (!f_Co_descr.Equals(value)) { m_changed = true; } f_Co_descr = value; } }
        /// <summary>
        /// DateTime setters compare ticks, so assigning the same instant again leaves the flag, and
        /// any other value, including DateTime.MinValue over a set date, sets it.
        /// </summary>
        public DateTime Co_date { get { return f_Co_date; } set { if (!f_Co_date.Equals(value)) { m_changed = true; } f_Co_date = value; } }
        public string Co_cusnum { get { return f_Co_cusnum; } set { if (f_Co_cusnum == null) { m_changed = true; } else if (!f_Co_cusnum.Equals(value)) { m_changed = true; } f_Co_cusnum = value; } }
        public string Co_addr { get { return f_Co_addr; } set { if (f_Co_addr == null) { m_changed = true; } else if (!f_Co_addr.Equals(value)) { m_changed = true; } f_Co_addr = value; } }
        public string Co_city { get { return f_Co_city; } set { if (f_Co_city == null) { m_changed = true; } else if (!f_Co_city.Equals(value)) { m_changed = true; } f_Co_city = value; } }
        public string Co_state { get { return f_Co_state; } set { if (f_Co_state == null) { m_changed = true; } else if (!f_Co_state.Equals(value)) { m_changed = true; } f_Co_state = value; } }
        public string Co_zip { get { return f_Co_zip; } set { if (f_Co_zip == null) { m_changed = true; } else if (!f_Co_zip.Equals(value)) { m_changed = true; } f_Co_zip = value; } }
        public string Co_certificate { get { return f_Co_certificate; } set { if (f_Co_certificate == null) { m_changed = true; } else if (!f_Co_certificate.Equals(value)) { m_changed = true; } f_Co_certificate = value; } }
        public string Co_source { get { return f_Co_source; } set { if (f_Co_source == null) { m_changed = true; } else if (!f_Co_source.Equals(value)) { m_changed = true; } f_Co_source = value; } }
        public string Co_map_code { get { return f_Co_map_code; } set { if (f_Co_map_code == null) { m_changed = true; } else if (!f_Co_map_code.Equals(value)) { m_changed = true; } f_Co_map_code = value; } }
        /// <summary>
        /// Same int rule as Co_contract; these setters accept any int, with no check against the
        /// descriptor width.
        /// </summary>
        public int Co_map_page { get { return f_Co_map_page; } set { if (!f_Co_map_page.Equals(value)) { m_changed = true; } f_Co_map_page = value; } }
        public string Co_map_x { get { return f_Co_map_x; } set { if (f_Co_map_x == null) { m_changed = true; } else if (!f_Co_map_x.Equals(value)) { m_changed = true; } f_Co_map_x = value; } }
        public string Co_map_y { get { return f_Co_map_y; } set { if (f_Co_map_y == null) { m_changed = true; } else if (!f_Co_map_y.Equals(value)) { m_changed = true; } f_Co_map_y = value; } }
        public string Co_phone { get { return f_Co_phone; } set { if (f_Co_phone == null) { m_changed = true; } else if (!f_Co_phone.Equals(value)) { m_changed = true; } f_Co_phone = value; } }
        public string Co_fax { get { return f_Co_fax; } set { if (f_Co_fax == null) { m_changed = true; } else if (!f_Co_fax.Equals(value)) { m_changed = true; } f_Co_fax = value; } }
        /// <summary>
        /// Decimal setters use decimal.Equals, so replacing 1.5m with 1.50m is not a change, yet
        /// the new scale is what gets stored.
        /// </summary>
        public decimal Co_value { get { return f_Co_value; } set { if (!f_Co_value.Equals(value)) { m_changed = true; } f_Co_value = value; } }
        public decimal Co_retent { get { return f_Co_retent; } set { if (!f_Co_retent.Equals(value)) { m_changed = true; } f_Co_retent = value; } }
        public int Co_retrel { get { return f_Co_retrel; } set { if (!f_Co_retrel.Equals(value)) { m_changed = true; } f_Co_retrel = value; } }
        public string Co_terms { get { return f_Co_terms; } set { if (f_Co_terms == null) { m_changed = true; } else if (!f_Co_terms.Equals(value)) { m_changed = true; } f_Co_terms = value; } }
        public DateTime Co_compl { get { return f_Co_compl; } set { if (!f_Co_compl.Equals(value)) { m_changed = true; } f_Co_compl = value; } }
        public string Co_comm1 { get { return f_Co_comm1; } set { if (f_Co_comm1 == null) { m_changed = true; } else if (!f_Co_comm1.Equals(value)) { m_changed = true; } f_Co_comm1 = value; } }
        public string Co_comm2 { get { return f_Co_comm2; } set { if (f_Co_comm2 == null) { m_changed = true; } else if (!f_Co_comm2.Equals(value)) { m_changed = true; } f_Co_comm2 = value; } }
        public string Co_comm3 { get { return f_Co_comm3; } set { if (f_Co_comm3 == null) { m_changed = true; } else if (!f_Co_comm3.Equals(value)) { m_changed = true; } f_Co_comm3 = value; } }
        public decimal Co_varamt { get { return f_Co_varamt; } set { if (!f_Co_varamt.Equals(value)) { m_changed = true; } f_Co_varamt = value; } }
        public decimal Co_retamt { get { return f_Co_retamt; } set { if (!f_Co_retamt.Equals(value)) { m_changed = true; } f_Co_retamt = value; } }
        public decimal Co_retceiling { get { return f_Co_retceiling; } set { if (!f_Co_retceiling.Equals(value)) { m_changed = true; } f_Co_retceiling = value; } }
        public decimal Co_inv_total { get { return f_Co_inv_total; } set { if (!f_Co_inv_total.Equals(value)) { m_changed = true; } f_Co_inv_total = value; } }
        public decimal Co_released { get { return f_Co_released; } set { if (!f_Co_released.Equals(value)) { m_changed = true; } f_Co_released = value; } }
        public string Co_saletype { get { return f_Co_saletype; } set { if (f_Co_saletype == null) { m_changed = true; } else if (!f_Co_saletype.Equals(value)) { m_changed = true; } f_Co_saletype = value; } }
        public string Co_opcentre { get { return f_Co_opcentre; } set { if (f_Co_opcentre == null) { m_changed = true; } else if (!f_Co_opcentre.Equals(value)) { m_changed = true; } f_Co_opcentre = value; } }
        public string Co_district { get { return f_Co_district; } set { if (f_Co_district == null) { m_changed = true; } else if (!f_Co_district.Equals(value)) { m_changed = true; } f_Co_district = value; } }
        public string Co_salescons { get { return f_Co_salescons; } set { if (f_Co_salescons == null) { m_changed = true; } else if (!f_Co_salescons.Equals(value)) { m_changed = true; } f_Co_salescons = value; } }
        public string Co_csr { get { return f_Co_csr; } set { if (f_Co_csr == null) { m_changed = true; } else if (!f_Co_csr.Equals(value)) { m_changed = true; } f_Co_csr = value; } }
        public string Co_house { get { return f_Co_house; } set { if (f_Co_house == null) { m_changed = true; } else if (!f_Co_house.Equals(value)) { m_changed = true; } f_Co_house = value; } }
        public string Co_subjsale { get { return f_Co_subjsale; } set { if (f_Co_subjsale == null) { m_changed = true; } else if (!f_Co_subjsale.Equals(value)) { m_changed = true; } f_Co_subjsale = value; } }
        public string Co_saveplan { get { return f_Co_saveplan; } set { if (f_Co_saveplan == null) { m_changed = true; } else if (!f_Co_saveplan.Equals(value)) { m_changed = true; } f_Co_saveplan = value; } }
        public string Co_saleprom { get { return f_Co_saleprom; } set { if (f_Co_saleprom == null) { m_changed = true; } else if (!f_Co_saleprom.Equals(value)) { m_changed = true; } f_Co_saleprom = value; } }
        public int Co_landid { get { return f_Co_landid; } set { if (!f_Co_landid.Equals(value)) { m_changed = true; } f_Co_landid = value; } }
        public string Co_council { get { return f_Co_council; } set { if (f_Co_council == null) { m_changed = true; } else if (!f_Co_council.Equals(value)) { m_changed = true; } f_Co_council = value; } }
        public string Co_psolcode { get { return f_Co_psolcode; } set { if (f_Co_psolcode == null) { m_changed = true; } else if (!f_Co_psolcode.Equals(value)) { m_changed = true; } f_Co_psolcode = value; } }
        public string Co_psolname { get { return f_Co_psolname; } set { if (f_Co_psolname == null) { m_changed = true; } else if (!f_Co_psolname.Equals(value)) { m_changed = true; } f_Co_psolname = value; } }
        public string Co_psolphone { get { return f_Co_psolphone; } set { if (f_Co_psolphone == null) { m_changed = true; } else if (!f_Co_psolphone.Equals(value)) { m_changed = true; } f_Co_psolphone = value; } }
        public string Co_lendcode { get { return f_Co_lendcode; } set { if (f_Co_lendcode == null) { m_changed = true; } else if (!f_Co_lendcode.Equals(value)) { m_changed = true; } f_Co_lendcode = value; } }
        public string Co_lendbranch { get { return f_Co_lendbranch; } set { if (f_Co_lendbranch == null) { m_changed = true; } else if (!f_Co_lendbranch.Equals(value)) { m_changed = true; } f_Co_lendbranch = value; } }
        public string Co_status { get { return f_Co_status; } set { if (f_Co_status == null) { m_changed = true; } else if (!f_Co_status.Equals(value)) { m_changed = true; } f_Co_status = value; } }
        public string Co_bldgsupv { get { return f_Co_bldgsupv; } set { if (f_Co_bldgsupv == null) { m_changed = true; } else if (!f_Co_bldgsupv.Equals(value)) { m_changed = true; } f_Co_bldgsupv = value; } }
        public string Co_servsupv { get { return f_Co_servsupv; } set { if (f_Co_servsupv == null) { m_changed = true; } else if (!f_Co_servsupv.Equals(value)) { m_changed = true; } f_Co_servsupv = value; } }
        /// <summary>
        /// Follows the same string rule as the Co_ properties around it.
        /// </summary>
        public string Rd222a_001 { get { return f_Rd222a_001; } set { if (f_Rd222a_001 == null) { m_changed = true; } else if (!f_Rd222a_001.Equals(value)) { m_changed = true; } f_Rd222a_001 = value; } }
        public string Co_lotno { get { return f_Co_lotno; } set { if (f_Co_lotno == null) { m_changed = true; } else if (!f_Co_lotno.Equals(value)) { m_changed = true; } f_Co_lotno = value; } }
        public string Co_cmpnysol { get { return f_Co_cmpnysol; } set { if (f_Co_cmpnysol == null) { m_changed = true; } else if (!f_Co_cmpnysol.Equals(value)) { m_changed = true; } f_Co_cmpnysol = value; } }
        public string Co_csolname { get { return f_Co_csolname; } set { if (f_Co_csolname == null) { m_changed = true; } else if (!f_Co_csolname.Equals(value)) { m_changed = true; } f_Co_csolname = value; } }
        public string Co_csolphone { get { return f_Co_csolphone; } set { if (f_Co_csolphone == null) { m_changed = true; } else if (!f_Co_csolphone.Equals(value)) { m_changed = true; } f_Co_csolphone = value; } }
        public int Co_eventreg { get { return f_Co_eventreg; } set { if (!f_Co_eventreg.Equals(value)) { m_changed = true; } f_Co_eventreg = value; } }
        /// <summary>
        /// Date setter for index 54; same tick comparison as Co_date.
        /// </summary>
        public DateTime Co_dtcancel { get { return f_Co_dtcancel; } set { if (!f_Co_dtcancel.Equals(value)) { m_changed = true; } f_Co_dtcancel = value; } }
        public string Co_reason { get { return f_Co_reason; } set { if (f_Co_reason == null) { m_changed = true; } else if (!f_Co_reason.Equals(value)) { m_changed = true; } f_Co_reason = value; } }
        public string Co_cnclcomnt { get { return f_Co_cnclcomnt; } set { if (f_Co_cnclcomnt == null) { m_changed = true; } else if (!f_Co_cnclcomnt.Equals(value)) { m_changed = true; } f_Co_cnclcomnt = value; } }
        public decimal Co_duerefund { get { return f_Co_duerefund; } set { if (!f_Co_duerefund.Equals(value)) { m_changed = true; } f_Co_duerefund = value; } }
        public string Co_chqrefund { get { return f_Co_chqrefund; } set { if (f_Co_chqrefund == null) { m_changed = true; } else if (!f_Co_chqrefund.Equals(value)) { m_changed = true; } f_Co_chqrefund = value; } }
        public decimal Co_amtrefund { get { return f_Co_amtrefund; } set { if (!f_Co_amtrefund.Equals(value)) { m_changed = true; } f_Co_amtrefund = value; } }
        public DateTime Co_datrefund { get { return f_Co_datrefund; } set { if (!f_Co_datrefund.Equals(value)) { m_changed = true; } f_Co_datrefund = value; } }
        public decimal Co_inv_con { get { return f_Co_inv_con; } set { if (!f_Co_inv_con.Equals(value)) { m_changed = true; } f_Co_inv_con = value; } }
        public decimal Co_inv_var { get { return f_Co_inv_var; } set { if (!f_Co_inv_var.Equals(value)) { m_changed = true; } f_Co_inv_var = value; } }
        public string Co_saleterm { get { return f_Co_saleterm; } set { if (f_Co_saleterm == null) { m_changed = true; } else if (!f_Co_saleterm.Equals(value)) { m_changed = true; } f_Co_saleterm = value; } }
        public string Rd222a_002 { get { return f_Rd222a_002; } set { if (f_Rd222a_002 == null) { m_changed = true; } else if (!f_Rd222a_002.Equals(value)) { m_changed = true; } f_Rd222a_002 = value; } }
        public decimal Co_listprc { get { return f_Co_listprc; } set { if (!f_Co_listprc.Equals(value)) { m_changed = true; } f_Co_listprc = value; } }
        public string Co_dp { get { return f_Co_dp; } set { if (f_Co_dp == null) { m_changed = true; } else if (!f_Co_dp.Equals(value)) { m_changed = true; } f_Co_dp = value; } }
        public string Co_volume { get { return f_Co_volume; } set { if (f_Co_volume == null) { m_changed = true; } else if (!f_Co_volume.Equals(value)) { m_changed = true; } f_Co_volume = value; } }
        public string Co_folio { get { return f_Co_folio; } set { if (f_Co_folio == null) { m_changed = true; } else if (!f_Co_folio.Equals(value)) { m_changed = true; } f_Co_folio = value; } }
        public string Co_prgbillcd { get { return f_Co_prgbillcd; } set { if (f_Co_prgbillcd == null) { m_changed = true; } else if (!f_Co_prgbillcd.Equals(value)) { m_changed = true; } f_Co_prgbillcd = value; } }
        public string Co_streetno { get { return f_Co_streetno; } set { if (f_Co_streetno == null) { m_changed = true; } else if (!f_Co_streetno.Equals(value)) { m_changed = true; } f_Co_streetno = value; } }
        public string Co_salecent { get { return f_Co_salecent; } set { if (f_Co_salecent == null) { m_changed = true; } else if (!f_Co_salecent.Equals(value)) { m_changed = true; } f_Co_salecent = value; } }
        public string Co_subpurflag { get { return f_Co_subpurflag; } set { if (f_Co_subpurflag == null) { m_changed = true; } else if (!f_Co_subpurflag.Equals(value)) { m_changed = true; } f_Co_subpurflag = value; } }
        public string Co_subpurname { get { return f_Co_subpurname; } set { if (f_Co_subpurname == null) { m_changed = true; } else if (!f_Co_subpurname.Equals(value)) { m_changed = true; } f_Co_subpurname = value; } }
        public string Co_lendaddr { get { return f_Co_lendaddr; } set { if (f_Co_lendaddr == null) { m_changed = true; } else if (!f_Co_lendaddr.Equals(value)) { m_changed = true; } f_Co_lendaddr = value; } }
        public string Co_lendcity { get { return f_Co_lendcity; } set { if (f_Co_lendcity == null) { m_changed = true; } else if (!f_Co_lendcity.Equals(value)) { m_changed = true; } f_Co_lendcity = value; } }
        public string Co_lendstate { get { return f_Co_lendstate; } set { if (f_Co_lendstate == null) { m_changed = true; } else if (!f_Co_lendstate.Equals(value)) { m_changed = true; } f_Co_lendstate = value; } }
        public string Co_lendzip { get { return f_Co_lendzip; } set { if (f_Co_lendzip == null) { m_changed = true; } else if (!f_Co_lendzip.Equals(value)) { m_changed = true; } f_Co_lendzip = value; } }
        public string Co_elevation { get { return f_Co_elevation; } set { if (f_Co_elevation == null) { m_changed = true; } else if (!f_Co_elevation.Equals(value)) { m_changed = true; } f_Co_elevation = value; } }
        public string Co_ssstreetno { get { return f_Co_ssstreetno; } set { if (f_Co_ssstreetno == null) { m_changed = true; } else if (!f_Co_ssstreetno.Equals(value)) { m_changed = true; } f_Co_ssstreetno = value; } }
        public string Co_ssaddr1 { get { return f_Co_ssaddr1; } set { if (f_Co_ssaddr1 == null) { m_changed = true; } else if (!f_Co_ssaddr1.Equals(value)) { m_changed = true; } f_Co_ssaddr1 = value; } }
        public string Co_ssaddr2 { get { return f_Co_ssaddr2; } set { if (f_Co_ssaddr2 == null) { m_changed = true; } else if (!f_Co_ssaddr2.Equals(value)) { m_changed = true; } f_Co_ssaddr2 = value; } }
        public string Co_sscity { get { return f_Co_sscity; } set { if (f_Co_sscity == null) { m_changed = true; } else if (!f_Co_sscity.Equals(value)) { m_changed = true; } f_Co_sscity = value; } }
        public string Co_ssstate { get { return f_Co_ssstate; } set { if (f_Co_ssstate == null) { m_changed = true; } else if (!f_Co_ssstate.Equals(value)) { m_changed = true; } f_Co_ssstate = value; } }
        public string Co_sspcode { get { return f_Co_sspcode; } set { if (f_Co_sspcode == null) { m_changed = true; } else if (!f_Co_sspcode.Equals(value)) { m_changed = true; } f_Co_sspcode = value; } }
        public decimal Co_ssamount { get { return f_Co_ssamount; } set { if (!f_Co_ssamount.Equals(value)) { m_changed = true; } f_Co_ssamount = value; } }
        public string Co_jobnum { get { return f_Co_jobnum; } set { if (f_Co_jobnum == null) { m_changed = true; } else if (!f_Co_jobnum.Equals(value)) { m_changed = true; } f_Co_jobnum = value; } }
        public string Co_salegroup { get { return f_Co_salegroup; } set { if (f_Co_salegroup == null) { m_changed = true; } else if (!f_Co_salegroup.Equals(value)) { m_changed = true; } f_Co_salegroup = value; } }
        public string Co_housedep { get { return f_Co_housedep; } set { if (f_Co_housedep == null) { m_changed = true; } else if (!f_Co_housedep.Equals(value)) { m_changed = true; } f_Co_housedep = value; } }
        public int Co_num_units { get { return f_Co_num_units; } set { if (!f_Co_num_units.Equals(value)) { m_changed = true; } f_Co_num_units = value; } }
        public string Co_gst_code { get { return f_Co_gst_code; } set { if (f_Co_gst_code == null) { m_changed = true; } else if (!f_Co_gst_code.Equals(value)) { m_changed = true; } f_Co_gst_code = value; } }
        public decimal Co_gst_co { get { return f_Co_gst_co; } set { if (!f_Co_gst_co.Equals(value)) { m_changed = true; } f_Co_gst_co = value; } }
        public decimal Co_gst_var { get { return f_Co_gst_var; } set { if (!f_Co_gst_var.Equals(value)) { m_changed = true; } f_Co_gst_var = value; } }
        public decimal Co_inv_gst { get { return f_Co_inv_gst; } set { if (!f_Co_inv_gst.Equals(value)) { m_changed = true; } f_Co_inv_gst = value; } }
        public string Co_lendcontact { get { return f_Co_lendcontact; } set { if (f_Co_lendcontact == null) { m_changed = true; } else if (!f_Co_lendcontact.Equals(value)) { m_changed = true; } f_Co_lendcontact = value; } }
        public string Co_lendphone { get { return f_Co_lendphone; } set { if (f_Co_lendphone == null) { m_changed = true; } else if (!f_Co_lendphone.Equals(value)) { m_changed = true; } f_Co_lendphone = value; } }
        public string Co_lendfax { get { return f_Co_lendfax; } set { if (f_Co_lendfax == null) { m_changed = true; } else if (!f_Co_lendfax.Equals(value)) { m_changed = true; } f_Co_lendfax = value; } }
        public string Co_lendref { get { return f_Co_lendref; } set { if (f_Co_lendref == null) { m_changed = true; } else if (!f_Co_lendref.Equals(value)) { m_changed = true; } f_Co_lendref = value; } }
        public string Co_spadmin { get { return f_Co_spadmin; } set { if (f_Co_spadmin == null) { m_changed = true; } else if (!f_Co_spadmin.Equals(value)) { m_changed = true; } f_Co_spadmin = value; } }
        public string Co_mjobnum { get { return f_Co_mjobnum; } set { if (f_Co_mjobnum == null) { m_changed = true; } else if (!f_Co_mjobnum.Equals(value)) { m_changed = true; } f_Co_mjobnum = value; } }
        public string Rd222a_003 { get { return f_Rd222a_003; } set { if (f_Rd222a_003 == null) { m_changed = true; } else if (!f_Rd222a_003.Equals(value)) { m_changed = true; } f_Rd222a_003 = value; } }
        public string Co_custpo { get { return f_Co_custpo; } set { if (f_Co_custpo == null) { m_changed = true; } else if (!f_Co_custpo.Equals(value)) { m_changed = true; } f_Co_custpo = value; } }
        public int Co_primcontact { get { return f_Co_primcontact; } set { if (!f_Co_primcontact.Equals(value)) { m_changed = true; } f_Co_primcontact = value; } }
        public string Co_nocheckmeas { get { return f_Co_nocheckmeas; } set { if (f_Co_nocheckmeas == null) { m_changed = true; } else if (!f_Co_nocheckmeas.Equals(value)) { m_changed = true; } f_Co_nocheckmeas = value; } }
        public string Co_project { get { return f_Co_project; } set { if (f_Co_project == null) { m_changed = true; } else if (!f_Co_project.Equals(value)) { m_changed = true; } f_Co_project = value; } }
        public string Co_stage { get { return f_Co_stage; } set { if (f_Co_stage == null) { m_changed = true; } else if (!f_Co_stage.Equals(value)) { m_changed = true; } f_Co_stage = value; } }
        public string Co_substage { get { return f_Co_substage; } set { if (f_Co_substage == null) { m_changed = true; } else if (!f_Co_substage.Equals(value)) { m_changed = true; } f_Co_substage = value; } }
        public string Co_unit { get { return f_Co_unit; } set { if (f_Co_unit == null) { m_changed = true; } else if (!f_Co_unit.Equals(value)) { m_changed = true; } f_Co_unit = value; } }
        public string Co_estate { get { return f_Co_estate; } set { if (f_Co_estate == null) { m_changed = true; } else if (!f_Co_estate.Equals(value)) { m_changed = true; } f_Co_estate = value; } }
        public string Co_developer { get { return f_Co_developer; } set { if (f_Co_developer == null) { m_changed = true; } else if (!f_Co_developer.Equals(value)) { m_changed = true; } f_Co_developer = value; } }
        public string Co_develcontact { get { return f_Co_develcontact; } set { if (f_Co_develcontact == null) { m_changed = true; } else if (!f_Co_develcontact.Equals(value)) { m_changed = true; } f_Co_develcontact = value; } }
        public string Co_develphone { get { return f_Co_develphone; } set { if (f_Co_develphone == null) { m_changed = true; } else if (!f_Co_develphone.Equals(value)) { m_changed = true; } f_Co_develphone = value; } }
        public string Co_alt_comp_code { get { return f_Co_alt_comp_code; } set { if (f_Co_alt_comp_code == null) { m_changed = true; } else if (!f_Co_alt_comp_code.Equals(value)) { m_changed = true; } f_Co_alt_comp_code = value; } }
        public string Rd222a_004 { get { return f_Rd222a_004; } set { if (f_Rd222a_004 == null) { m_changed = true; } else if (!f_Rd222a_004.Equals(value)) { m_changed = true; } f_Rd222a_004 = value; } }
        public decimal Co_pre_varamt { get { return f_Co_pre_varamt; } set { if (!f_Co_pre_varamt.Equals(value)) { m_changed = true; } f_Co_pre_varamt = value; } }
        public decimal Co_pre_vargst { get { return f_Co_pre_vargst; } set { if (!f_Co_pre_vargst.Equals(value)) { m_changed = true; } f_Co_pre_vargst = value; } }
        public decimal Co_uni_varamt { get { return f_Co_uni_varamt; } set { if (!f_Co_uni_varamt.Equals(value)) { m_changed = true; } f_Co_uni_varamt = value; } }
        public decimal Co_uni_vargst { get { return f_Co_uni_vargst; } set { if (!f_Co_uni_vargst.Equals(value)) { m_changed = true; } f_Co_uni_vargst = value; } }
        public int Co_parent { get { return f_Co_parent; } set { if (!f_Co_parent.Equals(value)) { m_changed = true; } f_Co_parent = value; } }
        public decimal Co_listprcincgst { get { return f_Co_listprcincgst; } set { if (!f_Co_listprcincgst.Equals(value)) { m_changed = true; } f_Co_listprcincgst = value; } }
        public decimal Co_listprcgst { get { return f_Co_listprcgst; } set { if (!f_Co_listprcgst.Equals(value)) { m_changed = true; } f_Co_listprcgst = value; } }
        public string Co_listprcgstcd { get { return f_Co_listprcgstcd; } set { if (f_Co_listprcgstcd == null) { m_changed = true; } else if (!f_Co_listprcgstcd.Equals(value)) { m_changed = true; } f_Co_listprcgstcd = value; } }
        public string Co_cust_satisf { get { return f_Co_cust_satisf; } set { if (f_Co_cust_satisf == null) { m_changed = true; } else if (!f_Co_cust_satisf.Equals(value)) { m_changed = true; } f_Co_cust_satisf = value; } }
        public string Co_prompt_impr { get { return f_Co_prompt_impr; } set { if (f_Co_prompt_impr == null) { m_changed = true; } else if (!f_Co_prompt_impr.Equals(value)) { m_changed = true; } f_Co_prompt_impr = value; } }
        public decimal Co_ext_days { get { return f_Co_ext_days; } set { if (!f_Co_ext_days.Equals(value)) { m_changed = true; } f_Co_ext_days = value; } }
        public int Co_cross_ref { get { return f_Co_cross_ref; } set { if (!f_Co_cross_ref.Equals(value)) { m_changed = true; } f_Co_cross_ref = value; } }
        /// <summary>
        /// Latitude and longitude follow the ordinary decimal rule.
        /// </summary>
        public decimal Co_latitude { get { return f_Co_latitude; } set { if (!f_Co_latitude.Equals(value)) { m_changed = true; } f_Co_latitude = value; } }
        public decimal Co_longitude { get { return f_Co_longitude; } set { if (!f_Co_longitude.Equals(value)) { m_changed = true; } f_Co_longitude = value; } }
        public string Co_inv_jobtrf { get { return f_Co_inv_jobtrf; } set { if (f_Co_inv_jobtrf == null) { m_changed = true; } else if (!f_Co_inv_jobtrf.Equals(value)) { m_changed = true; } f_Co_inv_jobtrf = value; } }
        public string Co_active { get { return f_Co_active; } set { if (f_Co_active == null) { m_changed = true; } else if (!f_Co_active.Equals(value)) { m_changed = true; } f_Co_active = value; } }
        public string Rd222a_005 { get { return f_Rd222a_005; } set { if (f_Rd222a_005 == null) { m_changed = true; } else if (!f_Rd222a_005.Equals(value)) { m_changed = true; } f_Rd222a_005 = value; } }
        public string Co_syncstatus { get { return f_Co_syncstatus; } set { if (f_Co_syncstatus == null) { m_changed = true; } else if (!f_Co_syncstatus.Equals(value)) { m_changed = true; } f_Co_syncstatus = value; } }
        public string Co_mod_user { get { return f_Co_mod_user; } set { if (f_Co_mod_user == null) { m_changed = true; } else if (!f_Co_mod_user.Equals(value)) { m_changed = true; } f_Co_mod_user = value; } }
        /// <summary>
        /// Date setter for index 133; same tick comparison as Co_date.
        /// </summary>
        public DateTime Co_mod_date { get { return f_Co_mod_date; } set { if (!f_Co_mod_date.Equals(value)) { m_changed = true; } f_Co_mod_date = value; } }
        public int Co_mod_time { get { return f_Co_mod_time; } set { if (!f_Co_mod_time.Equals(value)) { m_changed = true; } f_Co_mod_time = value; } }
        public string Co_cre_user { get { return f_Co_cre_user; } set { if (f_Co_cre_user == null) { m_changed = true; } else if (!f_Co_cre_user.Equals(value)) { m_changed = true; } f_Co_cre_user = value; } }
        public DateTime Co_cre_date { get { return f_Co_cre_date; } set { if (!f_Co_cre_date.Equals(value)) { m_changed = true; } f_Co_cre_date = value; } }
        /// <summary>
        /// Last setter; every property in this list shares the single m_changed flag.
        /// </summary>
        public int Co_cre_time { get { return f_Co_cre_time; } set { if (!f_Co_cre_time.Equals(value)) { m_changed = true; } f_Co_cre_time = value; } }
        /// <summary>
        /// Read-only view of the flag, true once any setter has stored a different value since
        /// construction.
        /// </summary>
        public bool Changed { get { return m_changed; } }
        /// <summary>
        /// Builds a new instance with the same field values. Strings are shared references, which
        /// is harmless because strings cannot change in place; the other fields are value types and
        /// are copied. The change flag is not copied, so Clone().Changed is false even when the
        /// source reports true.
        /// </summary>
        public Conhdra Clone()
        {
            // The constructor starts the copy with the flag false and default values, each of
            // which is then overwritten.
            Conhdra x = new Conhdra();
            // Fields are assigned directly, not through the setters, so copying does not mark the
            // new instance as changed.
            x.f_Co_contract = f_Co_contract;
            // A null string in the source is copied as null and will later trip the null branch of
            // its setter on the copy.
            x.f_Co_descr = f_Co_descr;
            // DateTime is a value type, so the copy holds its own date.
            x.f_Co_date = f_Co_date;
            x.f_Co_cusnum = f_Co_cusnum;
            x.f_Co_addr = f_Co_addr;
            x.f_Co_city = f_Co_city;
            x.f_Co_state = f_Co_state;
            x.f_Co_zip = f_Co_zip;
            x.f_Co_certificate = f_Co_certificate;
            x.f_Co_source = f_Co_source;
            x.f_Co_map_code = f_Co_map_code;
            x.f_Co_map_page = f_Co_map_page;
            x.f_Co_map_x = f_Co_map_x;
            x.f_Co_map_y = f_Co_map_y;
            x.f_Co_phone = f_Co_phone;
            x.f_Co_fax = f_Co_fax;
            x.f_Co_value = f_Co_value;
            x.f_Co_retent = f_Co_retent;
            x.f_Co_retrel = f_Co_retrel;
            x.f_Co_terms = f_Co_terms;
            x.f_Co_compl = f_Co_compl;
            x.f_Co_comm1 = f_Co_comm1;
            x.f_Co_comm2 = f_Co_comm2;
            x.f_Co_comm3 = f_Co_comm3;
            x.f_Co_varamt = f_Co_varamt;
            x.f_Co_retamt = f_Co_retamt;
            x.f_Co_retceiling = f_Co_retceiling;
            x.f_Co_inv_total = f_Co_inv_total;
            x.f_Co_released = f_Co_released;
            x.f_Co_saletype = f_Co_saletype;
            x.f_Co_opcentre = f_Co_opcentre;
            x.f_Co_district = f_Co_district;
            x.f_Co_salescons = f_Co_salescons;
            x.f_Co_csr = f_Co_csr;
            x.f_Co_house = f_Co_house;
            x.f_Co_subjsale = f_Co_subjsale;
            x.f_Co_saveplan = f_Co_saveplan;
            x.f_Co_saleprom = f_Co_saleprom;
            x.f_Co_landid = f_Co_landid;
            x.f_Co_council = f_Co_council;
            x.f_Co_psolcode = f_Co_psolcode;
            x.f_Co_psolname = f_Co_psolname;
            x.f_Co_psolphone = f_Co_psolphone;
            x.f_Co_lendcode = f_Co_lendcode;
            x.f_Co_lendbranch = f_Co_lendbranch;
            x.f_Co_status = f_Co_status;
            x.f_Co_bldgsupv = f_Co_bldgsupv;
            x.f_Co_servsupv = f_Co_servsupv;
            // Index 48 is copied like any other string.
            x.f_Rd222a_001 = f_Rd222a_001;
            x.f_Co_lotno = f_Co_lotno;
            x.f_Co_cmpnysol = f_Co_cmpnysol;
            x.f_Co_csolname = f_Co_csolname;
            x.f_Co_csolphone = f_Co_csolphone;
            x.f_Co_eventreg = f_Co_eventreg;
            x.f_Co_dtcancel = f_Co_dtcancel;
            x.f_Co_reason = f_Co_reason;
            x.f_Co_cnclcomnt = f_Co_cnclcomnt;
            x.f_Co_duerefund = f_Co_duerefund;
            x.f_Co_chqrefund = f_Co_chqrefund;
            x.f_Co_amtrefund = f_Co_amtrefund;
            x.f_Co_datrefund = f_Co_datrefund;
            x.f_Co_inv_con = f_Co_inv_con;
            x.f_Co_inv_var = f_Co_inv_var;
            x.f_Co_saleterm = f_Co_saleterm;
            x.f_Rd222a_002 = f_Rd222a_002;
            x.f_Co_listprc = f_Co_listprc;
            x.f_Co_dp = f_Co_dp;
            x.f_Co_volume = f_Co_volume;
            x.f_Co_folio = f_Co_folio;
            x.f_Co_prgbillcd = f_Co_prgbillcd;
            x.f_Co_streetno = f_Co_streetno;
            x.f_Co_salecent = f_Co_salecent;
            x.f_Co_subpurflag = f_Co_subpurflag;
            x.f_Co_subpurname = f_Co_subpurname;
            x.f_Co_lendaddr = f_Co_lendaddr;
            x.f_Co_lendcity = f_Co_lendcity;
            x.f_Co_lendstate = f_Co_lendstate;
            x.f_Co_lendzip = f_Co_lendzip;
            x.f_Co_elevation = f_Co_elevation;
            x.f_Co_ssstreetno = f_Co_ssstreetno;
            x.f_Co_ssaddr1 = f_Co_ssaddr1;
            x.f_Co_ssaddr2 = f_Co_ssaddr2;
            x.f_Co_sscity = f_Co_sscity;
            x.f_Co_ssstate = f_Co_ssstate;
            x.f_Co_sspcode = f_Co_sspcode;
            x.f_Co_ssamount = f_Co_ssamount;
            x.f_Co_jobnum = f_Co_jobnum;
            x.f_Co_salegroup = f_Co_salegroup;
            x.f_Co_housedep = f_Co_housedep;
            x.f_Co_num_units = f_Co_num_units;
            x.f_Co_gst_code = f_Co_gst_code;
            x.f_Co_gst_co = f_Co_gst_co;
            x.f_Co_gst_var = f_Co_gst_var;
            x.f_Co_inv_gst = f_Co_inv_gst;
            x.f_Co_lendcontact = f_Co_lendcontact;
            x.f_Co_lendphone = f_Co_lendphone;
            x.f_Co_lendfax = f_Co_lendfax;
            x.f_Co_lendref = f_Co_lendref;
            x.f_Co_spadmin = f_Co_spadmin;
            x.f_Co_mjobnum = f_Co_mjobnum;
            x.f_Rd222a_003 = f_Rd222a_003;
            x.f_Co_custpo = f_Co_custpo;
            x.f_Co_primcontact = f_Co_primcontact;
            x.f_Co_nocheckmeas = f_Co_nocheckmeas;
            x.f_Co_project = f_Co_project;
            x.f_Co_stage = f_Co_stage;
            x.f_Co_substage = f_Co_substage;
            x.f_Co_unit = f_Co_unit;
            x.f_Co_estate = f_Co_estate;
            x.f_Co_developer = f_Co_developer;
            x.f_Co_develcontact = f_Co_develcontact;
            x.f_Co_develphone = f_Co_develphone;
            x.f_Co_alt_comp_code = f_Co_alt_comp_code;
            x.f_Rd222a_004 = f_Rd222a_004;
            x.f_Co_pre_varamt = f_Co_pre_varamt;
            x.f_Co_pre_vargst = f_Co_pre_vargst;
            x.f_Co_uni_varamt = f_Co_uni_varamt;
            x.f_Co_uni_vargst = f_Co_uni_vargst;
            x.f_Co_parent = f_Co_parent;
            x.f_Co_listprcincgst = f_Co_listprcincgst;
            x.f_Co_listprcgst = f_Co_listprcgst;
            x.f_Co_listprcgstcd = f_Co_listprcgstcd;
            x.f_Co_cust_satisf = f_Co_cust_satisf;
            x.f_Co_prompt_impr = f_Co_prompt_impr;
            x.f_Co_ext_days = f_Co_ext_days;
            x.f_Co_cross_ref = f_Co_cross_ref;
            x.f_Co_latitude = f_Co_latitude;
            x.f_Co_longitude = f_Co_longitude;
            x.f_Co_inv_jobtrf = f_Co_inv_jobtrf;
            x.f_Co_active = f_Co_active;
            x.f_Rd222a_005 = f_Rd222a_005;
            x.f_Co_syncstatus = f_Co_syncstatus;
            x.f_Co_mod_user = f_Co_mod_user;
            x.f_Co_mod_date = f_Co_mod_date;
            x.f_Co_mod_time = f_Co_mod_time;
            x.f_Co_cre_user = f_Co_cre_user;
            x.f_Co_cre_date = f_Co_cre_date;
            // Last field copied; the list mirrors the data fields, so a newly added field needs
            // its own line here too.
            x.f_Co_cre_time = f_Co_cre_time;
            // Returns the independent copy; changes made through its setters affect only its own
            // flag.
            return x;
        }
    }
}
