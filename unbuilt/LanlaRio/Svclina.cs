/*
 * Holds one record of 21 fields and converts it to and from the XFProtocol wire format carried by
 * SynMessage. Each field has a private backing value, a public property whose setter raises the
 * shared m_changed flag when the value differs, and an entry at the same position in the static
 * fieldAttributes array giving its type and width. structToWire emits the fields in attribute
 * order and wireToStruct reads them back in that same order. A field that is added or moved must
 * therefore be changed together in the field list, fieldAttributes, both wire methods, Clone and
 * Equals.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	/// <summary>
	/// The size 250 here and in the "ST[21]250%" header of structToWire equals the sum of the
	/// fieldAttributes widths, 1+6+3+10+12+7+6+50+25+2+7+1+2+8+3+10+3+3+1+1+89 = 250, so a change
	/// to any width has to be made in all three places.
	/// </summary>
	[Serializable()]
	[XFAttr(size=250)]
	public class Svclina : IStructWire
    {
        // Contract Service Line Scheduling structure for Svclin.dbl

        #region LocalStructFieldsAttributes

        // we need to create the defined fields from the structure. These are not
        // top level so they are not included there and must be done separately.

        public static readonly XFAttr[] fieldAttributes;

        #endregion

        #region LocalStructFields

        /// <summary>
        /// String fields start as empty strings rather than null so that a freshly built record can
        /// be compared by Equals, which calls Equals on each of this record's strings.
        /// </summary>
        private string f_Svl_type = "";

        // key field for contract specification number
        private string f_Rd126a_001 = "";

        // User
        private string f_Svl_user = "";

        // Date of scheduling
        private DateTime f_Svl_date;

        // Description
        private string f_Svl_desc = "";

        // Comments
        private string f_Svl_comments = "";

        // Status
        private string f_Svl_status = "";

        // date of the completion of the service
        private DateTime f_Svl_cmpdte;

        // summary record
        private string f_Svl_levels = "";

        // contract line sequence number reference
        private string f_Rd126a_002 = "";

        /// <summary>
        /// Svl_venno, Svl_srtype and Svl_etsnum travel at wire positions 13, 14 and 15 as alpha
        /// fields 8, 3 and 10 characters wide.
        /// </summary>
        private string f_Svl_venno = "";

        private string f_Svl_srtype = "";

        private string f_Svl_etsnum = "";

        // Employee
        private string f_Svl_employee = "";

        // Responsible employee
        private string f_Svl_emp_rsp = "";

        // Lock the enotes record
        private string f_Svl_lck_enotes = "";

        /// <summary>
        /// Last field on the wire (index 20) and the widest, at 89 characters.
        /// </summary>
        private string f_Rd126a_003 = "";

        /// <summary>
        /// The int fields are declared last but travel early: Svl_id and Svl_seq at wire positions
        /// 1 and 2 as Decimal fields 6 and 3 wide, and Svl_time at position 6 as a Decimal 6 wide;
        /// only the order in fieldAttributes and the two wire methods matters, not the declaration
        /// order.
        /// </summary>
        private int f_Svl_id = 0;

        private int f_Svl_seq = 0;

        private int f_Svl_time = 0;

        // Lock the rnotes record
        private string f_Svl_lck_rnotes = "";


        #endregion

        #region XFProperties

        public string Svl_type
        {
            get { return f_Svl_type;  }
            // The flag goes up when the old value is null or differs by ordinal comparison from
            // the new one, and the setter never lowers it: setting "" to "A" marks the record
            // changed, setting "" to "" does not, and setting "A" to null does, since
            // "A".Equals(null) is false.
            set { if (f_Svl_type == null) m_changed = true; else if (!f_Svl_type.Equals(value)) m_changed = true; f_Svl_type = value; }
        }

        public int Svl_id
        {
            get { return f_Svl_id;  }
            // Value-type properties compare with !=, so assigning the same number again leaves the
            // flag as it was.
            set { if (f_Svl_id != value) m_changed = true; f_Svl_id = value; }
        }

        public int Svl_seq
        {
            get { return f_Svl_seq;  }
            set { if (f_Svl_seq != value) m_changed = true; f_Svl_seq = value; }
        }

        public string Rd126a_001
        {
            get { return f_Rd126a_001;  }
            set { if (f_Rd126a_001 == null) m_changed = true; else if (!f_Rd126a_001.Equals(value)) m_changed = true; f_Rd126a_001 = value; }
        }

        public string Svl_user
        {
            get { return f_Svl_user;  }
            set { if (f_Svl_user == null) m_changed = true; else if (!f_Svl_user.Equals(value)) m_changed = true; f_Svl_user = value; }
        }

        public DateTime Svl_date
        {
            get { return f_Svl_date;  }
            set { if (f_Svl_date != value) m_changed = true; f_Svl_date = value; }
        }

        public int Svl_time
        {
            get { return f_Svl_time;  }
            set { if (f_Svl_time != value) m_changed = true; f_Svl_time = value; }
        }

        public string Svl_desc
        {
            get { return f_Svl_desc;  }
            set { if (f_Svl_desc == null) m_changed = true; else if (!f_Svl_desc.Equals(value)) m_changed = true; f_Svl_desc = value; }
        }

        public string Svl_comments
        {
            get { return f_Svl_comments;  }
            set { if (f_Svl_comments == null) m_changed = true; else if (!f_Svl_comments.Equals(value)) m_changed = true; f_Svl_comments = value; }
        }

        public string Svl_status
        {
            get { return f_Svl_status;  }
            set { if (f_Svl_status == null) m_changed = true; else if (!f_Svl_status.Equals(value)) m_changed = true; f_Svl_status = value; }
        }

        public DateTime Svl_cmpdte
        {
            get { return f_Svl_cmpdte;  }
            set { if (f_Svl_cmpdte != value) m_changed = true; f_Svl_cmpdte = value; }
        }

        public string Svl_levels
        {
            get { return f_Svl_levels;  }
            set { if (f_Svl_levels == null) m_changed = true; else if (!f_Svl_levels.Equals(value)) m_changed = true; f_Svl_levels = value; }
        }

        public string Rd126a_002
        {
            get { return f_Rd126a_002;  }
            set { if (f_Rd126a_002 == null) m_changed = true; else if (!f_Rd126a_002.Equals(value)) m_changed = true; f_Rd126a_002 = value; }
        }

        public string Svl_venno
        {
            get { return f_Svl_venno;  }
            set { if (f_Svl_venno == null) m_changed = true; else if (!f_Svl_venno.Equals(value)) m_changed = true; f_Svl_venno = value; }
        }

        public string Svl_srtype
        {
            get { return f_Svl_srtype;  }
            set { if (f_Svl_srtype == null) m_changed = true; else if (!f_Svl_srtype.Equals(value)) m_changed = true; f_Svl_srtype = value; }
        }

        public string Svl_etsnum
        {
            get { return f_Svl_etsnum;  }
            set { if (f_Svl_etsnum == null) m_changed = true; else if (!f_Svl_etsnum.Equals(value)) m_changed = true; f_Svl_etsnum = value; }
        }

        public string Svl_employee
        {
            get { return f_Svl_employee;  }
            set { if (f_Svl_employee == null) m_changed = true; else if (!f_Svl_employee.Equals(value)) m_changed = true; f_Svl_employee = value; }
        }

        public string Svl_emp_rsp
        {
            get { return f_Svl_emp_rsp;  }
            set { if (f_Svl_emp_rsp == null) m_changed = true; else if (!f_Svl_emp_rsp.Equals(value)) m_changed = true; f_Svl_emp_rsp = value; }
        }

        public string Svl_lck_enotes
        {
            get { return f_Svl_lck_enotes;  }
            set { if (f_Svl_lck_enotes == null) m_changed = true; else if (!f_Svl_lck_enotes.Equals(value)) m_changed = true; f_Svl_lck_enotes = value; }
        }

        public string Svl_lck_rnotes
        {
            get { return f_Svl_lck_rnotes;  }
            set { if (f_Svl_lck_rnotes == null) m_changed = true; else if (!f_Svl_lck_rnotes.Equals(value)) m_changed = true; f_Svl_lck_rnotes = value; }
        }

        public string Rd126a_003
        {
            get { return f_Rd126a_003;  }
            set { if (f_Rd126a_003 == null) m_changed = true; else if (!f_Rd126a_003.Equals(value)) m_changed = true; f_Rd126a_003 = value; }
        }


        #endregion

        #region ClassProperties
        /// <summary>
        /// Reports true once any property setter has stored a different value, and stays true
        /// afterwards; neither Clone nor wireToStruct raises it, because both write the backing
        /// fields directly.
        /// </summary>
        public bool Changed
		{
			get {return(m_changed); }
		}
        #endregion

        #region ClassLiterals
        #endregion

        #region ClassMethods
        /// <summary>
		/// return a copy of this struct
		/// </summary>
		/// <returns></returns>
		public Svclina Clone()
		{
            // Copies the backing fields directly, so the copy starts with Changed false whatever
            // this record's flag is; sharing the string references is enough because strings are
            // immutable.
            Svclina rec = new Svclina();
			rec.f_Svl_type = f_Svl_type;
			rec.f_Svl_id = f_Svl_id;
			rec.f_Svl_seq = f_Svl_seq;
			rec.f_Rd126a_001 = f_Rd126a_001;
			rec.f_Svl_user = f_Svl_user;
			rec.f_Svl_date = f_Svl_date;
			rec.f_Svl_time = f_Svl_time;
			rec.f_Svl_desc = f_Svl_desc;
			rec.f_Svl_comments = f_Svl_comments;
			rec.f_Svl_status = f_Svl_status;
			rec.f_Svl_cmpdte = f_Svl_cmpdte;
			rec.f_Svl_levels = f_Svl_levels;
			rec.f_Rd126a_002 = f_Rd126a_002;
			rec.f_Svl_venno = f_Svl_venno;
			rec.f_Svl_srtype = f_Svl_srtype;
			rec.f_Svl_etsnum = f_Svl_etsnum;
			rec.f_Svl_employee = f_Svl_employee;
			rec.f_Svl_emp_rsp = f_Svl_emp_rsp;
			rec.f_Svl_lck_enotes = f_Svl_lck_enotes;
			rec.f_Svl_lck_rnotes = f_Svl_lck_rnotes;
			rec.f_Rd126a_003 = f_Rd126a_003;
			return(rec);
		}
		/// <summary>
		/// compare another struct with this
		/// </summary>
		/// <returns></returns>
		public bool Equals(Svclina str)
		{
			// Compares field by field in wire order and returns false at the first difference.
			// Strings use ordinal, case-sensitive String.Equals, so "a" and "A" differ; str must
			// be non-null, and a null string on this record throws. Because this is an overload
			// taking Svclina and not an override of Object.Equals, it is chosen only where the
			// argument's static type is Svclina.
			bool OK=true;
			if (!this.Svl_type.Equals(str.Svl_type))
			{
				OK = false;
				return(OK);
			}
			if (this.Svl_id != str.Svl_id)
			{
				OK = false;
				return(OK);
			}
			if (this.Svl_seq != str.Svl_seq)
			{
				OK = false;
				return(OK);
			}
			if (!this.Rd126a_001.Equals(str.Rd126a_001))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_user.Equals(str.Svl_user))
			{
				OK = false;
				return(OK);
			}
			// DateTime equality compares ticks only, so two records whose dates differ only in
			// DateTime.Kind count as equal.
			if (this.Svl_date != str.Svl_date)
			{
				OK = false;
				return(OK);
			}
			if (this.Svl_time != str.Svl_time)
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_desc.Equals(str.Svl_desc))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_comments.Equals(str.Svl_comments))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_status.Equals(str.Svl_status))
			{
				OK = false;
				return(OK);
			}
			if (this.Svl_cmpdte != str.Svl_cmpdte)
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_levels.Equals(str.Svl_levels))
			{
				OK = false;
				return(OK);
			}
			if (!this.Rd126a_002.Equals(str.Rd126a_002))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_venno.Equals(str.Svl_venno))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_srtype.Equals(str.Svl_srtype))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_etsnum.Equals(str.Svl_etsnum))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_employee.Equals(str.Svl_employee))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_emp_rsp.Equals(str.Svl_emp_rsp))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_lck_enotes.Equals(str.Svl_lck_enotes))
			{
				OK = false;
				return(OK);
			}
			if (!this.Svl_lck_rnotes.Equals(str.Svl_lck_rnotes))
			{
				OK = false;
				return(OK);
			}
			if (!this.Rd126a_003.Equals(str.Rd126a_003))
			{
				OK = false;
				return(OK);
			}
			return(OK);
		}
        #endregion

        #region ClassVars
        /// <summary>
        /// Starts false for every new instance and is raised only by property setters; nothing in
        /// the class clears it.
        /// </summary>
        private bool m_changed;
        #endregion

        #region ClassConstructor

        /// <summary>
        /// Runs once, before the class is first used, and fills fieldAttributes so that index i
        /// describes the i-th field written by structToWire and read by wireToStruct.
        /// </summary>
        static Svclina()
        {
            fieldAttributes = new XFAttr[21];
            // Alpha entries back string fields and Decimal entries back int fields; the last
            // argument is the width.
            fieldAttributes[0] = new XFAttr(XFAttr.xftype.Alpha, 1);
            fieldAttributes[1] = new XFAttr(XFAttr.xftype.Decimal, 6);
            fieldAttributes[2] = new XFAttr(XFAttr.xftype.Decimal, 3);
            fieldAttributes[3] = new XFAttr(XFAttr.xftype.Alpha, 10);
            fieldAttributes[4] = new XFAttr(XFAttr.xftype.Alpha, 12);
            // Both date entries, here and at index 10, are declared with the YYYYJJJ format in 7
            // characters; wireToStruct passes the same entry back when reading Svl_date and
            // Svl_cmpdte.
            fieldAttributes[5] = new XFAttr(XFAttr.xftype.Date, XFAttr.xftype.DateTime, XFAttr.xfformat.YYYYJJJ, 7);
            fieldAttributes[6] = new XFAttr(XFAttr.xftype.Decimal, 6);
            fieldAttributes[7] = new XFAttr(XFAttr.xftype.Alpha, 50);
            fieldAttributes[8] = new XFAttr(XFAttr.xftype.Alpha, 25);
            fieldAttributes[9] = new XFAttr(XFAttr.xftype.Alpha, 2);
            fieldAttributes[10] = new XFAttr(XFAttr.xftype.Date, XFAttr.xftype.DateTime, XFAttr.xfformat.YYYYJJJ, 7);
            fieldAttributes[11] = new XFAttr(XFAttr.xftype.Alpha, 1);
            fieldAttributes[12] = new XFAttr(XFAttr.xftype.Alpha, 2);
            fieldAttributes[13] = new XFAttr(XFAttr.xftype.Alpha, 8);
            fieldAttributes[14] = new XFAttr(XFAttr.xftype.Alpha, 3);
            fieldAttributes[15] = new XFAttr(XFAttr.xftype.Alpha, 10);
            fieldAttributes[16] = new XFAttr(XFAttr.xftype.Alpha, 3);
            fieldAttributes[17] = new XFAttr(XFAttr.xftype.Alpha, 3);
            fieldAttributes[18] = new XFAttr(XFAttr.xftype.Alpha, 1);
            fieldAttributes[19] = new XFAttr(XFAttr.xftype.Alpha, 1);
            fieldAttributes[20] = new XFAttr(XFAttr.xftype.Alpha, 89);
        }

        ///<Summary>
        /// Svclina class constructor
        ///<Summary>
        public Svclina()
        {
        }
        #endregion
        #region StructToWire
        /// <summary>
        /// convert structure to wire format
        /// </summary>
        /// <returns>string containing wire format buffer</returns>
        public string structToWire()
        {
            // Produces the header "ST[21]250%", then the body length, "#", the body and ";". The
            // body is every field run through XFProtocol.fieldToWire with its attribute, followed
            // by "^". The length is taken after the caret is added, so a body whose fields come to
            // 250 characters is announced as 251, giving "ST[21]250%251#...^;".
            StringBuilder sb = new StringBuilder();
            sb.Append("ST[21]250%");
            StringBuilder sb1=new StringBuilder();
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_type, fieldAttributes[0]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_id, fieldAttributes[1]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_seq, fieldAttributes[2]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Rd126a_001, fieldAttributes[3]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_user, fieldAttributes[4]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_date, fieldAttributes[5]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_time, fieldAttributes[6]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_desc, fieldAttributes[7]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_comments, fieldAttributes[8]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_status, fieldAttributes[9]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_cmpdte, fieldAttributes[10]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_levels, fieldAttributes[11]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Rd126a_002, fieldAttributes[12]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_venno, fieldAttributes[13]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_srtype, fieldAttributes[14]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_etsnum, fieldAttributes[15]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_employee, fieldAttributes[16]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_emp_rsp, fieldAttributes[17]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_lck_enotes, fieldAttributes[18]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Svl_lck_rnotes, fieldAttributes[19]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Rd126a_003, fieldAttributes[20]));
            // The caret closes the body and is counted in the length written before "#".
            sb1.Append("^");
            sb.Append(sb1.Length + "#" + sb1.ToString() + ";");
            return(sb.ToString());
        }
        #endregion StructToWire

        #region WireToStruct
        /// <summary>
        /// Convert wire format to structure
        /// </summary>
        /// <param name="reply">XFMessage containing wire format</param>
        public void wireToStruct(SynMessage reply)
        {
            // Reads the fields from reply in exactly the order structToWire writes them. No
            // position is passed, so each XFProtocol call takes the next field. Assigning the
            // backing fields directly leaves Changed untouched.
            this.f_Svl_type = XFProtocol.wireTostring(reply);
            this.f_Svl_id = XFProtocol.wireToint(reply);
            this.f_Svl_seq = XFProtocol.wireToint(reply);
            this.f_Rd126a_001 = XFProtocol.wireTostring(reply);
            this.f_Svl_user = XFProtocol.wireTostring(reply);
            // Only the date readers receive an attribute, here index 5, which carries the declared
            // date format and width.
            this.f_Svl_date = XFProtocol.wireToDateTime(reply, fieldAttributes[5]);
            this.f_Svl_time = XFProtocol.wireToint(reply);
            this.f_Svl_desc = XFProtocol.wireTostring(reply);
            this.f_Svl_comments = XFProtocol.wireTostring(reply);
            this.f_Svl_status = XFProtocol.wireTostring(reply);
            this.f_Svl_cmpdte = XFProtocol.wireToDateTime(reply, fieldAttributes[10]);
            this.f_Svl_levels = XFProtocol.wireTostring(reply);
            this.f_Rd126a_002 = XFProtocol.wireTostring(reply);
            this.f_Svl_venno = XFProtocol.wireTostring(reply);
            this.f_Svl_srtype = XFProtocol.wireTostring(reply);
            this.f_Svl_etsnum = XFProtocol.wireTostring(reply);
            this.f_Svl_employee = XFProtocol.wireTostring(reply);
            this.f_Svl_emp_rsp = XFProtocol.wireTostring(reply);
            this.f_Svl_lck_enotes = XFProtocol.wireTostring(reply);
            this.f_Svl_lck_rnotes = XFProtocol.wireTostring(reply);
            // The last read takes the 89-character field, matching index 20 of fieldAttributes.
            this.f_Rd126a_003 = XFProtocol.wireTostring(reply);
        }
        #endregion WireToStruct

    }
}
