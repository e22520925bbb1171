/*
 * Holds one fixed-layout record of 32 fields and converts it between three forms: XFProtocol wire
 * text, a SynMessage reply, and rows of a System.Data.DataTable. The static fieldAttributes table
 * gives each field's type and size by position. structToWire and wireToStruct walk the fields in
 * that same position order, so the array, the writer and the reader must stay in step. Property
 * setters raise a shared m_changed flag when a value differs, and GetRow clears it, while the
 * direct field writes in Clone, wireToStruct and GetRow bypass the setters. TableHeader builds the
 * columns that GetRow and FillDataTable address by name, so it must run on a table first.
 */
using System;
using System.Collections;
using System.Data;
using Bribevik.xfnlnet;

namespace LanlaRio
{

	/// <summary>
	/// Record type exchanged with the wire layer through IStructWire. The size of 350 here equals
	/// the number written in the structToWire prefix and the sum of the first numeric argument of
	/// each fieldAttributes entry: indices 0 to 12 give 88, indices 13 to 20 bring it to 126, the
	/// two 40s make 206, the eight 5s make 246, and the final 104 makes 350.
	/// </summary>
	[System.Serializable]
	[XFAttr(size=350)]
	public class Prtslnd : IStructWire
	{
		/// <summary>
		/// Shared by every instance and filled once by the static constructor. Entry i describes
		/// the i-th field in the order that structToWire writes and wireToStruct reads.
		/// </summary>
		public static readonly XFAttr[] fieldAttributes;
		/// <summary>
		/// Runs once before the type is first used, so fieldAttributes is complete before any
		/// conversion. Entries 13, 14 and 23 to 30 are the decimal entries with a second number,
		/// and entry 18 is the only one built with two types and a format argument. Adding,
		/// removing or reordering a field means changing this table, the 32 in the array size and
		/// the wire prefix, and both wire methods together.
		/// </summary>
		static Prtslnd() {
			/*+ The XFAttr constructor allows direct initialization of the attributes. +*/
			fieldAttributes = new XFAttr[32];
			fieldAttributes[0] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 1);
			fieldAttributes[1] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 8);
			fieldAttributes[2] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 3);
			fieldAttributes[3] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 18);
			fieldAttributes[4] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 2);
			fieldAttributes[5] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 34);
			fieldAttributes[6] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 8);
			fieldAttributes[7] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 2);
			fieldAttributes[8] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 2);
			fieldAttributes[9] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 3);
			fieldAttributes[10] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 2);
			fieldAttributes[11] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 1);
			fieldAttributes[12] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 4);
			fieldAttributes[13] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 8, 5);
			fieldAttributes[14] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 5, 2);
			fieldAttributes[15] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 2);
			fieldAttributes[16] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 2);
			fieldAttributes[17] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 1);
			fieldAttributes[18] = new XFAttr(XFAttr.xftype.TYPE_DATE, XFAttr.xftype.TYPE_DATETIME, XFAttr.xfformat.TYPE_NULLTERM, 7);
			fieldAttributes[19] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 4);
			fieldAttributes[20] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 9);
			fieldAttributes[21] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 40);
			fieldAttributes[22] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 40);
			fieldAttributes[23] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 5, 2);
			fieldAttributes[24] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 5, 2);
			fieldAttributes[25] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 5, 2);
			fieldAttributes[26] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 5, 2);
			fieldAttributes[27] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 5, 2);
			fieldAttributes[28] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 5, 2);
			fieldAttributes[29] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 5, 2);
			fieldAttributes[30] = new XFAttr(XFAttr.xftype.TYPE_DECIMAL, 5, 2);
			fieldAttributes[31] = new XFAttr(XFAttr.xftype.TYPE_ALPHA, 104);
		}

		/// <summary>
		/// Every property setter below follows the same rule. The value is always stored, but
		/// m_changed is raised only when it differs from the current one, so assigning the same
		/// value leaves Changed as it was. For string fields a null current value counts as a
		/// change, so after null is stored the next assignment sets the flag, even if it is null
		/// again. The comparison is string.Equals, which is ordinal and case-sensitive.
		/// </summary>
		public String Tsld_type
		{
			get { return f_Tsld_type;}
			set {
				if (f_Tsld_type == null || !f_Tsld_type.Equals(value))
					m_changed = true;
				f_Tsld_type = value;
			}
		}

		public String Tsld_sheet_id
		{
			get { return f_Tsld_sheet_id;}
			set {
				if (f_Tsld_sheet_id == null || !f_Tsld_sheet_id.Equals(value))
					m_changed = true;
				f_Tsld_sheet_id = value;
			}
		}

		/// <summary>
		/// Value-type setters compare with != and never see null: setting Tsld_seq from 0 to 0
		/// leaves Changed false, while setting it from 0 to 1 sets it.
		/// </summary>
		public int Tsld_seq
		{
			get { return f_Tsld_seq;}
			set {
				if (f_Tsld_seq != value)
					m_changed = true;
				f_Tsld_seq = value;
			}
		}

		public String Rd189d_001
		{
			get { return f_Rd189d_001;}
			set {
				if (f_Rd189d_001 == null || !f_Rd189d_001.Equals(value))
					m_changed = true;
				f_Rd189d_001 = value;
			}
		}

		public String Tsld_tshcat
		{
			get { return f_Tsld_tshcat;}
			set {
				if (f_Tsld_tshcat == null || !f_Tsld_tshcat.Equals(value))
					m_changed = true;
				f_Tsld_tshcat = value;
			}
		}

		public String Rd189d_002
		{
			get { return f_Rd189d_002;}
			set {
				if (f_Rd189d_002 == null || !f_Rd189d_002.Equals(value))
					m_changed = true;
				f_Rd189d_002 = value;
			}
		}

		public String Tsld_jobnum
		{
			get { return f_Tsld_jobnum;}
			set {
				if (f_Tsld_jobnum == null || !f_Tsld_jobnum.Equals(value))
					m_changed = true;
				f_Tsld_jobnum = value;
			}
		}

		public String Tsld_paydept
		{
			get { return f_Tsld_paydept;}
			set {
				if (f_Tsld_paydept == null || !f_Tsld_paydept.Equals(value))
					m_changed = true;
				f_Tsld_paydept = value;
			}
		}

		public String Tsld_section
		{
			get { return f_Tsld_section;}
			set {
				if (f_Tsld_section == null || !f_Tsld_section.Equals(value))
					m_changed = true;
				f_Tsld_section = value;
			}
		}

		public String Tsld_cstctr
		{
			get { return f_Tsld_cstctr;}
			set {
				if (f_Tsld_cstctr == null || !f_Tsld_cstctr.Equals(value))
					m_changed = true;
				f_Tsld_cstctr = value;
			}
		}

		public String Tsld_actcode
		{
			get { return f_Tsld_actcode;}
			set {
				if (f_Tsld_actcode == null || !f_Tsld_actcode.Equals(value))
					m_changed = true;
				f_Tsld_actcode = value;
			}
		}

		public String Tsld_prodcd
		{
			get { return f_Tsld_prodcd;}
			set {
				if (f_Tsld_prodcd == null || !f_Tsld_prodcd.Equals(value))
					m_changed = true;
				f_Tsld_prodcd = value;
			}
		}

		public String Tsld_award
		{
			get { return f_Tsld_award;}
			set {
				if (f_Tsld_award == null || !f_Tsld_award.Equals(value))
					m_changed = true;
				f_Tsld_award = value;
			}
		}

		/// <summary>
		/// Decimal comparison is by value, not scale: changing Tsld_hrrate from 1.5m to 1.50m does
		/// not raise m_changed, though the stored value now carries two decimal places.
		/// </summary>
		public decimal Tsld_hrrate
		{
			get { return f_Tsld_hrrate;}
			set {
				if (f_Tsld_hrrate != value)
					m_changed = true;
				f_Tsld_hrrate = value;
			}
		}

		public decimal Tsld_whours
		{
			get { return f_Tsld_whours;}
			set {
				if (f_Tsld_whours != value)
					m_changed = true;
				f_Tsld_whours = value;
			}
		}

		public String Rd189d_003
		{
			get { return f_Rd189d_003;}
			set {
				if (f_Rd189d_003 == null || !f_Rd189d_003.Equals(value))
					m_changed = true;
				f_Rd189d_003 = value;
			}
		}

		public String Tsld_htype
		{
			get { return f_Tsld_htype;}
			set {
				if (f_Tsld_htype == null || !f_Tsld_htype.Equals(value))
					m_changed = true;
				f_Tsld_htype = value;
			}
		}

		public int Tsld_weekendday
		{
			get { return f_Tsld_weekendday;}
			set {
				if (f_Tsld_weekendday != value)
					m_changed = true;
				f_Tsld_weekendday = value;
			}
		}

		/// <summary>
		/// DateTime != compares ticks only, so a value that differs just in Kind replaces the
		/// stored one without raising m_changed.
		/// </summary>
		public System.DateTime Tsld_date
		{
			get { return f_Tsld_date;}
			set {
				if (f_Tsld_date != value)
					m_changed = true;
				f_Tsld_date = value;
			}
		}

		public int Tsld_starttime
		{
			get { return f_Tsld_starttime;}
			set {
				if (f_Tsld_starttime != value)
					m_changed = true;
				f_Tsld_starttime = value;
			}
		}

		public int Tsld_empno
		{
			get { return f_Tsld_empno;}
			set {
				if (f_Tsld_empno != value)
					m_changed = true;
				f_Tsld_empno = value;
			}
		}

		public String Tsld_desc1
		{
			get { return f_Tsld_desc1;}
			set {
				if (f_Tsld_desc1 == null || !f_Tsld_desc1.Equals(value))
					m_changed = true;
				f_Tsld_desc1 = value;
			}
		}

		public String Tsld_desc2
		{
			get { return f_Tsld_desc2;}
			set {
				if (f_Tsld_desc2 == null || !f_Tsld_desc2.Equals(value))
					m_changed = true;
				f_Tsld_desc2 = value;
			}
		}

		public decimal Tsld_chgrte
		{
			get { return f_Tsld_chgrte;}
			set {
				if (f_Tsld_chgrte != value)
					m_changed = true;
				f_Tsld_chgrte = value;
			}
		}

		public decimal Tsld_hours1
		{
			get { return f_Tsld_hours1;}
			set {
				if (f_Tsld_hours1 != value)
					m_changed = true;
				f_Tsld_hours1 = value;
			}
		}

		public decimal Tsld_hours2
		{
			get { return f_Tsld_hours2;}
			set {
				if (f_Tsld_hours2 != value)
					m_changed = true;
				f_Tsld_hours2 = value;
			}
		}

		public decimal Tsld_hours3
		{
			get { return f_Tsld_hours3;}
			set {
				if (f_Tsld_hours3 != value)
					m_changed = true;
				f_Tsld_hours3 = value;
			}
		}

		public decimal Tsld_hours4
		{
			get { return f_Tsld_hours4;}
			set {
				if (f_Tsld_hours4 != value)
					m_changed = true;
				f_Tsld_hours4 = value;
			}
		}

		public decimal Tsld_hours5
		{
			get { return f_Tsld_hours5;}
			set {
				if (f_Tsld_hours5 != value)
					m_changed = true;
				f_Tsld_hours5 = value;
			}
		}

		public decimal Tsld_hours6
		{
			get { return f_Tsld_hours6;}
			set {
				if (f_Tsld_hours6 != value)
					m_changed = true;
				f_Tsld_hours6 = value;
			}
		}

		public decimal Tsld_hours7
		{
			get { return f_Tsld_hours7;}
			set {
				if (f_Tsld_hours7 != value)
					m_changed = true;
				f_Tsld_hours7 = value;
			}
		}

		public String Rd189d_004
		{
			get { return f_Rd189d_004;}
			set {
				if (f_Rd189d_004 == null || !f_Rd189d_004.Equals(value))
					m_changed = true;
				f_Rd189d_004 = value;
			}
		}

		/// <summary>
		/// Copies every field straight into a new instance without using the setters, so the copy's
		/// Changed starts false whatever this instance's flag is. Strings are shared but immutable,
		/// and every other field is a value type, so later assignments on either instance do not
		/// reach the other.
		/// </summary>
		public Prtslnd Clone() {
			Prtslnd tmp = new Prtslnd();
			tmp.f_Tsld_type = f_Tsld_type;
			tmp.f_Tsld_sheet_id = f_Tsld_sheet_id;
			tmp.f_Tsld_seq = f_Tsld_seq;
			tmp.f_Rd189d_001 = f_Rd189d_001;
			tmp.f_Tsld_tshcat = f_Tsld_tshcat;
			tmp.f_Rd189d_002 = f_Rd189d_002;
			tmp.f_Tsld_jobnum = f_Tsld_jobnum;
			tmp.f_Tsld_paydept = f_Tsld_paydept;
			tmp.f_Tsld_section = f_Tsld_section;
			tmp.f_Tsld_cstctr = f_Tsld_cstctr;
			tmp.f_Tsld_actcode = f_Tsld_actcode;
			tmp.f_Tsld_prodcd = f_Tsld_prodcd;
			tmp.f_Tsld_award = f_Tsld_award;
			tmp.f_Tsld_hrrate = f_Tsld_hrrate;
			tmp.f_Tsld_whours = f_Tsld_whours;
			tmp.f_Rd189d_003 = f_Rd189d_003;
			tmp.f_Tsld_htype = f_Tsld_htype;
			tmp.f_Tsld_weekendday = f_Tsld_weekendday;
			tmp.f_Tsld_date = f_Tsld_date;
			tmp.f_Tsld_starttime = f_Tsld_starttime;
			tmp.f_Tsld_empno = f_Tsld_empno;
			tmp.f_Tsld_desc1 = f_Tsld_desc1;
			tmp.f_Tsld_desc2 = f_Tsld_desc2;
			tmp.f_Tsld_chgrte = f_Tsld_chgrte;
			tmp.f_Tsld_hours1 = f_Tsld_hours1;
			tmp.f_Tsld_hours2 = f_Tsld_hours2;
			tmp.f_Tsld_hours3 = f_Tsld_hours3;
			tmp.f_Tsld_hours4 = f_Tsld_hours4;
			tmp.f_Tsld_hours5 = f_Tsld_hours5;
			tmp.f_Tsld_hours6 = f_Tsld_hours6;
			tmp.f_Tsld_hours7 = f_Tsld_hours7;
			tmp.f_Rd189d_004 = f_Rd189d_004;
			return tmp;
		}

		/// <summary>
		/// Compares the fields in declaration order and returns false at the first one that
		/// differs, and true only when all 32 match. It overloads rather than overrides
		/// object.Equals, so code calling Equals(object) never reaches it, and m_changed is not
		/// compared. String checks call Equals on this instance's value, so a null string field
		/// here throws NullReferenceException, and str must not be null.
		/// </summary>
		public bool Equals(Prtslnd str) {
			bool fieldsEqual = true;
			if (!Tsld_type.Equals(str.Tsld_type)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_sheet_id.Equals(str.Tsld_sheet_id)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_seq != str.Tsld_seq) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Rd189d_001.Equals(str.Rd189d_001)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_tshcat.Equals(str.Tsld_tshcat)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Rd189d_002.Equals(str.Rd189d_002)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_jobnum.Equals(str.Tsld_jobnum)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_paydept.Equals(str.Tsld_paydept)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_section.Equals(str.Tsld_section)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_cstctr.Equals(str.Tsld_cstctr)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_actcode.Equals(str.Tsld_actcode)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_prodcd.Equals(str.Tsld_prodcd)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_award.Equals(str.Tsld_award)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			// Decimals compare by value here too, so 2.5m and 2.50m count as equal.
			if (Tsld_hrrate != str.Tsld_hrrate) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_whours != str.Tsld_whours) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Rd189d_003.Equals(str.Rd189d_003)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_htype.Equals(str.Tsld_htype)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_weekendday != str.Tsld_weekendday) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			// Dates compare by ticks, ignoring Kind.
			if (Tsld_date != str.Tsld_date) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_starttime != str.Tsld_starttime) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_empno != str.Tsld_empno) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_desc1.Equals(str.Tsld_desc1)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Tsld_desc2.Equals(str.Tsld_desc2)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_chgrte != str.Tsld_chgrte) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_hours1 != str.Tsld_hours1) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_hours2 != str.Tsld_hours2) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_hours3 != str.Tsld_hours3) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_hours4 != str.Tsld_hours4) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_hours5 != str.Tsld_hours5) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_hours6 != str.Tsld_hours6) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (Tsld_hours7 != str.Tsld_hours7) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			if (!Rd189d_004.Equals(str.Rd189d_004)) {
				fieldsEqual = false;
				return fieldsEqual;
			}
			return fieldsEqual;
		}
		/// <summary>
		/// Backing storage for the properties, in the same order as fieldAttributes. Strings start
		/// as empty strings and numbers at zero, so Equals on a freshly built instance meets no
		/// null receiver. Tsld_date starts at DateTime.MinValue.
		/// </summary>
		private String f_Tsld_type = "";
		private String f_Tsld_sheet_id = "";
		private int f_Tsld_seq;
		private String f_Rd189d_001 = "";
		private String f_Tsld_tshcat = "";
		private String f_Rd189d_002 = "";
		private String f_Tsld_jobnum = "";
		private String f_Tsld_paydept = "";
		private String f_Tsld_section = "";
		private String f_Tsld_cstctr = "";
		private String f_Tsld_actcode = "";
		private String f_Tsld_prodcd = "";
		private String f_Tsld_award = "";
		private decimal f_Tsld_hrrate;
		private decimal f_Tsld_whours;
		private String f_Rd189d_003 = "";
		private String f_Tsld_htype = "";
		private int f_Tsld_weekendday;
		private System.DateTime f_Tsld_date;
		private int f_Tsld_starttime;
		private int f_Tsld_empno;
		private String f_Tsld_desc1 = "";
		private String f_Tsld_desc2 = "";
		private decimal f_Tsld_chgrte;
		private decimal f_Tsld_hours1;
		private decimal f_Tsld_hours2;
		private decimal f_Tsld_hours3;
		private decimal f_Tsld_hours4;
		private decimal f_Tsld_hours5;
		private decimal f_Tsld_hours6;
		private decimal f_Tsld_hours7;
		private String f_Rd189d_004 = "";

		/// <summary>
		/// Leaves every field at its initializer, with Changed false.
		/// </summary>
		public Prtslnd() { 
		}

		/// <summary>
		/// Serialises the record as a fixed prefix carrying the field count 32 and the size 350,
		/// followed by the body length, '#', the body and ';'. The body is each field passed
		/// through XFProtocol.fieldToWire with its matching fieldAttributes entry, in index order,
		/// ending with '^'.
		/// </summary>
		public String structToWire() {
			System.Text.StringBuilder wireData = new System.Text.StringBuilder();
			wireData.Append("ST[32]350%");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(XFProtocol.fieldToWire(f_Tsld_type, fieldAttributes[0]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_sheet_id, fieldAttributes[1]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_seq, fieldAttributes[2]));
			sb.Append(XFProtocol.fieldToWire(f_Rd189d_001, fieldAttributes[3]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_tshcat, fieldAttributes[4]));
			sb.Append(XFProtocol.fieldToWire(f_Rd189d_002, fieldAttributes[5]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_jobnum, fieldAttributes[6]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_paydept, fieldAttributes[7]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_section, fieldAttributes[8]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_cstctr, fieldAttributes[9]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_actcode, fieldAttributes[10]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_prodcd, fieldAttributes[11]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_award, fieldAttributes[12]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_hrrate, fieldAttributes[13]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_whours, fieldAttributes[14]));
			sb.Append(XFProtocol.fieldToWire(f_Rd189d_003, fieldAttributes[15]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_htype, fieldAttributes[16]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_weekendday, fieldAttributes[17]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_date, fieldAttributes[18]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_starttime, fieldAttributes[19]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_empno, fieldAttributes[20]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_desc1, fieldAttributes[21]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_desc2, fieldAttributes[22]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_chgrte, fieldAttributes[23]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_hours1, fieldAttributes[24]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_hours2, fieldAttributes[25]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_hours3, fieldAttributes[26]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_hours4, fieldAttributes[27]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_hours5, fieldAttributes[28]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_hours6, fieldAttributes[29]));
			sb.Append(XFProtocol.fieldToWire(f_Tsld_hours7, fieldAttributes[30]));
			sb.Append(XFProtocol.fieldToWire(f_Rd189d_004, fieldAttributes[31]));
			sb.Append("^");
			// sb.Length is read after '^' is appended but before ';', so the count covers the
			// fields plus '^'. For example, if the fields produce "AB", sb is "AB^" with length 3,
			// and the result is "ST[32]350%3#AB^;".
			wireData.Append(sb.Length + "#" + sb.ToString() + ";");

			return wireData.ToString();
		}

		/// <summary>
		/// Reads the fields back from reply, one XFProtocol call per field. Each call takes the
		/// next value from reply, so these assignments must keep the order of structToWire and
		/// fieldAttributes, or every later field lands in the wrong member. Fields are written
		/// directly, so m_changed keeps whatever value it had before.
		/// </summary>
		public void wireToStruct(SynMessage reply) {
			f_Tsld_type = XFProtocol.wireTostring(reply);
			f_Tsld_sheet_id = XFProtocol.wireTostring(reply);
			f_Tsld_seq = XFProtocol.wireToint(reply);
			f_Rd189d_001 = XFProtocol.wireTostring(reply);
			f_Tsld_tshcat = XFProtocol.wireTostring(reply);
			f_Rd189d_002 = XFProtocol.wireTostring(reply);
			f_Tsld_jobnum = XFProtocol.wireTostring(reply);
			f_Tsld_paydept = XFProtocol.wireTostring(reply);
			f_Tsld_section = XFProtocol.wireTostring(reply);
			f_Tsld_cstctr = XFProtocol.wireTostring(reply);
			f_Tsld_actcode = XFProtocol.wireTostring(reply);
			f_Tsld_prodcd = XFProtocol.wireTostring(reply);
			f_Tsld_award = XFProtocol.wireTostring(reply);
			f_Tsld_hrrate = XFProtocol.wireTodecimal(reply);
			f_Tsld_whours = XFProtocol.wireTodecimal(reply);
			f_Rd189d_003 = XFProtocol.wireTostring(reply);
			f_Tsld_htype = XFProtocol.wireTostring(reply);
			f_Tsld_weekendday = XFProtocol.wireToint(reply);
			// The date reader is the only one given an attribute, entry 18, which is also the
			// entry structToWire pairs with f_Tsld_date.
			f_Tsld_date = XFProtocol.wireToDateTime(reply, fieldAttributes[18]);
			f_Tsld_starttime = XFProtocol.wireToint(reply);
			f_Tsld_empno = XFProtocol.wireToint(reply);
			f_Tsld_desc1 = XFProtocol.wireTostring(reply);
			f_Tsld_desc2 = XFProtocol.wireTostring(reply);
			f_Tsld_chgrte = XFProtocol.wireTodecimal(reply);
			f_Tsld_hours1 = XFProtocol.wireTodecimal(reply);
			f_Tsld_hours2 = XFProtocol.wireTodecimal(reply);
			f_Tsld_hours3 = XFProtocol.wireTodecimal(reply);
			f_Tsld_hours4 = XFProtocol.wireTodecimal(reply);
			f_Tsld_hours5 = XFProtocol.wireTodecimal(reply);
			f_Tsld_hours6 = XFProtocol.wireTodecimal(reply);
			f_Tsld_hours7 = XFProtocol.wireTodecimal(reply);
			f_Rd189d_004 = XFProtocol.wireTostring(reply);
		}

		/// <summary>
		/// Raised by any property setter whose new value differs, and cleared only by GetRow. The
		/// constructor and Clone leave it false, and wireToStruct does not touch it.
		/// </summary>
		bool m_changed;
		/// <summary>
		/// Read-only view of m_changed; the only way to reset it from outside is to load a row
		/// through GetRow.
		/// </summary>
		public bool Changed {
			get { return m_changed; }
		}
		/// <summary>
		/// Loads row pos of dt into the existing instance str by column name, casting each cell
		/// straight to the field's type. str must already be constructed, and dt needs the columns
		/// from TableHeader, since a missing name throws. A pos outside the rows throws before any
		/// field changes. A DBNull or wrong-typed cell throws InvalidCastException after the
		/// earlier fields have already been overwritten. On success m_changed is reset to false, so
		/// the loaded record counts as unchanged.
		/// </summary>
		public static void GetRow(ref Prtslnd str, int pos, DataTable dt) {
			DataRow r = dt.Rows[pos];
			str.f_Tsld_type = (string)r["Tsld_type"];
			str.f_Tsld_sheet_id = (string)r["Tsld_sheet_id"];
			str.f_Tsld_seq = (int)r["Tsld_seq"];
			str.f_Rd189d_001 = (string)r["Rd189d_001"];
			str.f_Tsld_tshcat = (string)r["Tsld_tshcat"];
			str.f_Rd189d_002 = (string)r["Rd189d_002"];
			str.f_Tsld_jobnum = (string)r["Tsld_jobnum"];
			str.f_Tsld_paydept = (string)r["Tsld_paydept"];
			str.f_Tsld_section = (string)r["Tsld_section"];
			str.f_Tsld_cstctr = (string)r["Tsld_cstctr"];
			str.f_Tsld_actcode = (string)r["Tsld_actcode"];
			str.f_Tsld_prodcd = (string)r["Tsld_prodcd"];
			str.f_Tsld_award = (string)r["Tsld_award"];
			str.f_Tsld_hrrate = (decimal)r["Tsld_hrrate"];
			str.f_Tsld_whours = (decimal)r["Tsld_whours"];
			str.f_Rd189d_003 = (string)r["Rd189d_003"];
			str.f_Tsld_htype = (string)r["Tsld_htype"];
			str.f_Tsld_weekendday = (int)r["Tsld_weekendday"];
			str.f_Tsld_date = (DateTime)r["Tsld_date"];
			str.f_Tsld_starttime = (int)r["Tsld_starttime"];
			str.f_Tsld_empno = (int)r["Tsld_empno"];
			str.f_Tsld_desc1 = (string)r["Tsld_desc1"];
			str.f_Tsld_desc2 = (string)r["Tsld_desc2"];
			str.f_Tsld_chgrte = (decimal)r["Tsld_chgrte"];
			str.f_Tsld_hours1 = (decimal)r["Tsld_hours1"];
			str.f_Tsld_hours2 = (decimal)r["Tsld_hours2"];
			str.f_Tsld_hours3 = (decimal)r["Tsld_hours3"];
			str.f_Tsld_hours4 = (decimal)r["Tsld_hours4"];
			str.f_Tsld_hours5 = (decimal)r["Tsld_hours5"];
			str.f_Tsld_hours6 = (decimal)r["Tsld_hours6"];
			str.f_Tsld_hours7 = (decimal)r["Tsld_hours7"];
			str.f_Rd189d_004 = (string)r["Rd189d_004"];
			str.m_changed = false;
		}

		/// <summary>
		/// Adds one column per field, named like the properties and typed to match them, all with
		/// AllowDBNull false. Numeric columns default to zero and Tsld_date to default(DateTime).
		/// Column names must be unique in a DataTable, so calling this twice on one table throws
		/// DuplicateNameException. GetRow and FillDataTable address cells by these names, so a
		/// rename here must be made in both.
		/// </summary>
		public static void TableHeader(ref System.Data.DataTable dt) {
    		DataColumn dc;
			// No column is ever added to keyColumns, so the copy loop at the end runs zero times.
			ArrayList keyColumns = new ArrayList();

			// Column: Tsld_type, Type: System.String
			dc = new System.Data.DataColumn("Tsld_type", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_sheet_id, Type: System.String
			dc = new System.Data.DataColumn("Tsld_sheet_id", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_seq, Type: System.Int32
			dc = new System.Data.DataColumn("Tsld_seq", typeof(System.Int32));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0;
			dt.Columns.Add(dc);
			// Column: Rd189d_001, Type: System.String
			dc = new System.Data.DataColumn("Rd189d_001", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_tshcat, Type: System.String
			dc = new System.Data.DataColumn("Tsld_tshcat", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Rd189d_002, Type: System.String
			dc = new System.Data.DataColumn("Rd189d_002", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_jobnum, Type: System.String
			dc = new System.Data.DataColumn("Tsld_jobnum", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_paydept, Type: System.String
			dc = new System.Data.DataColumn("Tsld_paydept", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_section, Type: System.String
			dc = new System.Data.DataColumn("Tsld_section", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_cstctr, Type: System.String
			dc = new System.Data.DataColumn("Tsld_cstctr", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_actcode, Type: System.String
			dc = new System.Data.DataColumn("Tsld_actcode", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_prodcd, Type: System.String
			dc = new System.Data.DataColumn("Tsld_prodcd", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_award, Type: System.String
			dc = new System.Data.DataColumn("Tsld_award", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_hrrate, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_hrrate", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Tsld_whours, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_whours", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Rd189d_003, Type: System.String
			dc = new System.Data.DataColumn("Rd189d_003", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_htype, Type: System.String
			dc = new System.Data.DataColumn("Tsld_htype", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_weekendday, Type: System.Int32
			dc = new System.Data.DataColumn("Tsld_weekendday", typeof(System.Int32));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0;
			dt.Columns.Add(dc);
			// Column: Tsld_date, Type: System.DateTime
			dc = new System.Data.DataColumn("Tsld_date", typeof(System.DateTime));
			dc.AllowDBNull = false;
			dc.DefaultValue = default(DateTime);
			dt.Columns.Add(dc);
			// Column: Tsld_starttime, Type: System.Int32
			dc = new System.Data.DataColumn("Tsld_starttime", typeof(System.Int32));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0;
			dt.Columns.Add(dc);
			// Column: Tsld_empno, Type: System.Int32
			dc = new System.Data.DataColumn("Tsld_empno", typeof(System.Int32));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0;
			dt.Columns.Add(dc);
			// Column: Tsld_desc1, Type: System.String
			dc = new System.Data.DataColumn("Tsld_desc1", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_desc2, Type: System.String
			dc = new System.Data.DataColumn("Tsld_desc2", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);
			// Column: Tsld_chgrte, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_chgrte", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Tsld_hours1, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_hours1", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Tsld_hours2, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_hours2", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Tsld_hours3, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_hours3", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Tsld_hours4, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_hours4", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Tsld_hours5, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_hours5", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Tsld_hours6, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_hours6", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Tsld_hours7, Type: System.Decimal
			dc = new System.Data.DataColumn("Tsld_hours7", typeof(System.Decimal));
			dc.AllowDBNull = false;
			dc.DefaultValue = 0.00m;
			dt.Columns.Add(dc);
			// Column: Rd189d_004, Type: System.String
			dc = new System.Data.DataColumn("Rd189d_004", typeof(System.String));
			dc.AllowDBNull = false;
			dc.DefaultValue = null;
			dt.Columns.Add(dc);

			DataColumn[] keyArr = new DataColumn[keyColumns.Count];
			for (int i=0; i < keyColumns.Count;i++) {
				keyArr[i] = (DataColumn)keyColumns[i];
			}
			// With keyColumns empty this assigns a zero-length array, so the table has no primary
			// key and rows with identical values are accepted.
			dt.PrimaryKey = keyArr;
		}

		/// <summary>
		/// Turns each element of al into a new row of dt, reading values through the property
		/// getters, then places it according to type. "I" inserts at pos, while "A", any other
		/// string and null append. al must hold only Prtslnd objects, or the cast throws
		/// InvalidCastException at that element after the earlier rows are already in dt. An empty
		/// al adds nothing.
		/// </summary>
		public static void FillDataTable(System.Collections.ArrayList al, ref System.Data.DataTable dt, string type, int pos) {
			DataRow r = null;
			for (int i = 0; i < al.Count; i++) {
				// NewRow builds a detached row with dt's schema, so TableHeader must already have
				// run on dt. The row joins the table only in the switch below.
				r = dt.NewRow();
				Prtslnd s = (Prtslnd)al[i];
				r["Tsld_type"] = s.Tsld_type;
				r["Tsld_sheet_id"] = s.Tsld_sheet_id;
				r["Tsld_seq"] = s.Tsld_seq;
				r["Rd189d_001"] = s.Rd189d_001;
				r["Tsld_tshcat"] = s.Tsld_tshcat;
				r["Rd189d_002"] = s.Rd189d_002;
				r["Tsld_jobnum"] = s.Tsld_jobnum;
				r["Tsld_paydept"] = s.Tsld_paydept;
				r["Tsld_section"] = s.Tsld_section;
				r["Tsld_cstctr"] = s.Tsld_cstctr;
				r["Tsld_actcode"] = s.Tsld_actcode;
				r["Tsld_prodcd"] = s.Tsld_prodcd;
				r["Tsld_award"] = s.Tsld_award;
				r["Tsld_hrrate"] = s.Tsld_hrrate;
				r["Tsld_whours"] = s.Tsld_whours;
				r["Rd189d_003"] = s.Rd189d_003;
				r["Tsld_htype"] = s.Tsld_htype;
				r["Tsld_weekendday"] = s.Tsld_weekendday;
				r["Tsld_date"] = s.Tsld_date;
				r["Tsld_starttime"] = s.Tsld_starttime;
				r["Tsld_empno"] = s.Tsld_empno;
				r["Tsld_desc1"] = s.Tsld_desc1;
				r["Tsld_desc2"] = s.Tsld_desc2;
				r["Tsld_chgrte"] = s.Tsld_chgrte;
				r["Tsld_hours1"] = s.Tsld_hours1;
				r["Tsld_hours2"] = s.Tsld_hours2;
				r["Tsld_hours3"] = s.Tsld_hours3;
				r["Tsld_hours4"] = s.Tsld_hours4;
				r["Tsld_hours5"] = s.Tsld_hours5;
				r["Tsld_hours6"] = s.Tsld_hours6;
				r["Tsld_hours7"] = s.Tsld_hours7;
				r["Rd189d_004"] = s.Rd189d_004;
				// With "I" every row goes to the same index pos, so each new row pushes the
				// earlier ones down and the batch ends up reversed: inserting a then b at pos 0
				// gives b, a. A null type matches no case label and falls to default.
				switch(type) {
					case "A":
						dt.Rows.Add(r);
						break;
					case "I":
						dt.Rows.InsertAt(r, pos);
						break;
					default:
						dt.Rows.Add(r);
						break;
				}

			}
		}

	}
}
