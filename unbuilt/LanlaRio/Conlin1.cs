/*
 * Holds one 26-field record, keeps a flag telling whether any public setter changed it, and
 * converts the record to and from a wire string through the Bribevik.xfnlnet protocol helpers. The
 * static fieldAttributes table gives each field's type and width in declaration order.
 * structToWire encodes the private fields in that order, and wireToStruct reads them back in the
 * same order from a SynMessage. The table, the private fields and both wire methods must therefore
 * stay aligned index for index. Clone and wireToStruct write the private fields directly, so they
 * never touch the change flag that the properties raise.
 */
using System;
namespace LanlaRio
{
	[Serializable()]
	[Bribevik.xfnlnet.XFAttr(size=350)]
	public class Conlin1 : Bribevik.xfnlnet.IStructWire
	{
		/// <summary>
		/// There is one entry per private field, in declaration order. Each entry's position is the
		/// index that structToWire and wireToStruct use, so inserting or reordering an entry shifts
		/// every later field on the wire. The DATETIME entries at 21 and 24 also carry a storage
		/// form and a display format, and wireToStruct passes those entries when it parses the two
		/// dates.
		/// </summary>
		public static readonly Bribevik.xfnlnet.XFAttr[] fieldAttributes = 
		{
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,1),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.DECIMAL,6),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.DECIMAL,3),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,11),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,6),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,30),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,20),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,30),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,20),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,3),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.DECIMAL,4),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,12),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,12),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,12),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,12),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,30),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,30),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,23),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,1),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,28),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,12),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.DATETIME,Bribevik.xfnlnet.XFAttr.xftype.YYYYMMDD,Bribevik.xfnlnet.XFAttr.xfformat.YYYY_MM_DD,7),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.DECIMAL,9),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.ALPHA,12),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.DATETIME,Bribevik.xfnlnet.XFAttr.xftype.YYYYMMDD,Bribevik.xfnlnet.XFAttr.xfformat.YYYY_MM_DD,7),
			new Bribevik.xfnlnet.XFAttr(Bribevik.xfnlnet.XFAttr.xftype.DECIMAL,9),
		};
		/// <summary>
		/// The string fields start as empty strings rather than null. The string setters and Equals
		/// call Equals on the current value, so a fresh object can be compared and assigned without
		/// a null check. The int fields start at 0.
		/// </summary>
		private string f_Cl1_type = "";
		private int f_Cl1_contract;
		private int f_Cl1_seqnum;
		private string f_Rd2231_001 = "";
		private string f_Cl1_title = "";
		private string f_Cl1_surname = "";
		private string f_Cl1_firstname = "";
		private string f_Cl1_address = "";
		private string f_Cl1_suburb = "";
		private string f_Cl1_state = "";
		private int f_Cl1_zip;
		private string f_Cl1_phwork = "";
		private string f_Cl1_phhome = "";
		private string f_Cl1_mobile = "";
		private string f_Cl1_fax = "";
		private string f_Cl1_address2 = "";
		private string f_Cl1_address3 = "";
		private string f_Rd2231_002 = "";
		private string f_Cl1_syncstatus = "";
		private string f_Cl1_address4 = "";
		private string f_Cl1_mod_user = "";
		/// <summary>
		/// Until it is assigned or read from the wire, this field holds default(DateTime), which is
		/// DateTime.MinValue, and structToWire encodes that value as it is.
		/// </summary>
		private System.DateTime f_Cl1_mod_date;
		private int f_Cl1_mod_time;
		private string f_Cl1_cre_user = "";
		private System.DateTime f_Cl1_cre_date;
		private int f_Cl1_cre_time;

		/// <summary>
		/// The flag is set to true only by the property setters, and only when the new value
		/// differs from the old one. Clone, wireToStruct and the constructor never set it. Within
		/// this class nothing sets it back to false once a setter has raised it.
		/// </summary>
		private bool m_changed = false;

		public string Cl1_type
		{
			get {return f_Cl1_type;}
			set 
			{
				// A null current value always counts as a change, because there is nothing to call
				// Equals on. When the current value is non-null and the new value is null,
				// string.Equals(null) returns false, so that also raises the flag. Assigning an
				// equal string, such as "A" over "A", leaves the flag as it was. Every string
				// property below follows this same rule.
				if (f_Cl1_type == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_type.Equals(value))
				{
					m_changed=true;
				}
				// The store happens even when the value is equal, so a caller can still replace
				// the string instance without marking the record changed.
				f_Cl1_type = value;
			}
		}
		public int Cl1_contract
		{
			get {return f_Cl1_contract;}
			set 
			{
				// Value fields need no null handling; a plain inequality decides whether the flag
				// is raised. For example, setting 5 over 5 leaves Changed false.
				if (f_Cl1_contract != value)
				{
					m_changed=true;
				}
				f_Cl1_contract = value;
			}
		}
		public int Cl1_seqnum
		{
			get {return f_Cl1_seqnum;}
			set 
			{
				if (f_Cl1_seqnum != value)
				{
					m_changed=true;
				}
				f_Cl1_seqnum = value;
			}
		}
		/// <summary>
		/// This is a string property with the same change rule as Cl1_type. Its width on the wire
		/// comes from fieldAttributes[3], which is 11 characters.
		/// </summary>
		public string Rd2231_001
		{
			get {return f_Rd2231_001;}
			set 
			{
				if (f_Rd2231_001 == null)
				{
					m_changed=true;
				}
				else if (!f_Rd2231_001.Equals(value))
				{
					m_changed=true;
				}
				f_Rd2231_001 = value;
			}
		}
		public string Cl1_title
		{
			get {return f_Cl1_title;}
			set 
			{
				if (f_Cl1_title == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_title.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_title = value;
			}
		}
		public string Cl1_surname
		{
			get {return f_Cl1_surname;}
			set 
			{
				if (f_Cl1_surname == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_surname.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_surname = value;
			}
		}
		public string Cl1_firstname
		{
			get {return f_Cl1_firstname;}
			set 
			{
				if (f_Cl1_firstname == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_firstname.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_firstname = value;
			}
		}
		public string Cl1_address
		{
			get {return f_Cl1_address;}
			set 
			{
				if (f_Cl1_address == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_address.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_address = value;
			}
		}
		public string Cl1_suburb
		{
			get {return f_Cl1_suburb;}
			set 
			{
				if (f_Cl1_suburb == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_suburb.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_suburb = value;
			}
		}
		public string Cl1_state
		{
			get {return f_Cl1_state;}
			set 
			{
				if (f_Cl1_state == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_state.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_state = value;
			}
		}
		/// <summary>
		/// The zip code is held as an int but is described as a 4-digit DECIMAL in
		/// fieldAttributes[10]. Any width or padding on the wire is handled by fieldToWire, not by
		/// this property.
		/// </summary>
		public int Cl1_zip
		{
			get {return f_Cl1_zip;}
			set 
			{
				if (f_Cl1_zip != value)
				{
					m_changed=true;
				}
				f_Cl1_zip = value;
			}
		}
		public string Cl1_phwork
		{
			get {return f_Cl1_phwork;}
			set 
			{
				if (f_Cl1_phwork == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_phwork.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_phwork = value;
			}
		}
		public string Cl1_phhome
		{
			get {return f_Cl1_phhome;}
			set 
			{
				if (f_Cl1_phhome == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_phhome.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_phhome = value;
			}
		}
		public string Cl1_mobile
		{
			get {return f_Cl1_mobile;}
			set 
			{
				if (f_Cl1_mobile == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_mobile.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_mobile = value;
			}
		}
		public string Cl1_fax
		{
			get {return f_Cl1_fax;}
			set 
			{
				if (f_Cl1_fax == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_fax.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_fax = value;
			}
		}
		public string Cl1_address2
		{
			get {return f_Cl1_address2;}
			set 
			{
				if (f_Cl1_address2 == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_address2.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_address2 = value;
			}
		}
		public string Cl1_address3
		{
			get {return f_Cl1_address3;}
			set 
			{
				if (f_Cl1_address3 == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_address3.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_address3 = value;
			}
		}
		public string Rd2231_002
		{
			get {return f_Rd2231_002;}
			set 
			{
				if (f_Rd2231_002 == null)
				{
					m_changed=true;
				}
				else if (!f_Rd2231_002.Equals(value))
				{
					m_changed=true;
				}
				f_Rd2231_002 = value;
			}
		}
		/// <summary>
		/// fieldAttributes[18] gives this field a width of one character.
		/// </summary>
		public string Cl1_syncstatus
		{
			get {return f_Cl1_syncstatus;}
			set 
			{
				if (f_Cl1_syncstatus == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_syncstatus.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_syncstatus = value;
			}
		}
		public string Cl1_address4
		{
			get {return f_Cl1_address4;}
			set 
			{
				if (f_Cl1_address4 == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_address4.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_address4 = value;
			}
		}
		public string Cl1_mod_user
		{
			get {return f_Cl1_mod_user;}
			set 
			{
				if (f_Cl1_mod_user == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_mod_user.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_mod_user = value;
			}
		}
		public System.DateTime Cl1_mod_date
		{
			get {return f_Cl1_mod_date;}
			set 
			{
				// DateTime inequality compares only Ticks and ignores Kind. A value that differs
				// from the stored one only in Kind therefore does not raise the flag.
				if (f_Cl1_mod_date != value)
				{
					m_changed=true;
				}
				f_Cl1_mod_date = value;
			}
		}
		/// <summary>
		/// The time of day is kept as a separate int beside the date. fieldAttributes[22] describes
		/// it as a 9-digit DECIMAL.
		/// </summary>
		public int Cl1_mod_time
		{
			get {return f_Cl1_mod_time;}
			set 
			{
				if (f_Cl1_mod_time != value)
				{
					m_changed=true;
				}
				f_Cl1_mod_time = value;
			}
		}
		public string Cl1_cre_user
		{
			get {return f_Cl1_cre_user;}
			set 
			{
				if (f_Cl1_cre_user == null)
				{
					m_changed=true;
				}
				else if (!f_Cl1_cre_user.Equals(value))
				{
					m_changed=true;
				}
				f_Cl1_cre_user = value;
			}
		}
		public System.DateTime Cl1_cre_date
		{
			get {return f_Cl1_cre_date;}
			set 
			{
				// This uses the same ticks-only comparison as Cl1_mod_date.
				if (f_Cl1_cre_date != value)
				{
					m_changed=true;
				}
				f_Cl1_cre_date = value;
			}
		}
		public int Cl1_cre_time
		{
			get {return f_Cl1_cre_time;}
			set 
			{
				if (f_Cl1_cre_time != value)
				{
					m_changed=true;
				}
				f_Cl1_cre_time = value;
			}
		}

		public Conlin1 Clone()
		{
			// The copy is built from the private fields, so the new object's change flag stays
			// false even when this object's flag is set. Strings are immutable and DateTime is a
			// value type, so later edits to either object do not show in the other.
			Conlin1 retobj = new Conlin1();
			retobj.f_Cl1_type = this.f_Cl1_type;
			retobj.f_Cl1_contract = this.f_Cl1_contract;
			retobj.f_Cl1_seqnum = this.f_Cl1_seqnum;
			retobj.f_Rd2231_001 = this.f_Rd2231_001;
			retobj.f_Cl1_title = this.f_Cl1_title;
			retobj.f_Cl1_surname = this.f_Cl1_surname;
			retobj.f_Cl1_firstname = this.f_Cl1_firstname;
			retobj.f_Cl1_address = this.f_Cl1_address;
			retobj.f_Cl1_suburb = this.f_Cl1_suburb;
			retobj.f_Cl1_state = this.f_Cl1_state;
			retobj.f_Cl1_zip = this.f_Cl1_zip;
			retobj.f_Cl1_phwork = this.f_Cl1_phwork;
			retobj.f_Cl1_phhome = this.f_Cl1_phhome;
			retobj.f_Cl1_mobile = this.f_Cl1_mobile;
			retobj.f_Cl1_fax = this.f_Cl1_fax;
			retobj.f_Cl1_address2 = this.f_Cl1_address2;
			retobj.f_Cl1_address3 = this.f_Cl1_address3;
			retobj.f_Rd2231_002 = this.f_Rd2231_002;
			retobj.f_Cl1_syncstatus = this.f_Cl1_syncstatus;
			retobj.f_Cl1_address4 = this.f_Cl1_address4;
			retobj.f_Cl1_mod_user = this.f_Cl1_mod_user;
			retobj.f_Cl1_mod_date = this.f_Cl1_mod_date;
			retobj.f_Cl1_mod_time = this.f_Cl1_mod_time;
			retobj.f_Cl1_cre_user = this.f_Cl1_cre_user;
			retobj.f_Cl1_cre_date = this.f_Cl1_cre_date;
			retobj.f_Cl1_cre_time = this.f_Cl1_cre_time;
			return retobj;
		}

		/// <summary>
		/// This is an overload taking Conlin1, not an override of object.Equals. Collections and
		/// callers that go through object.Equals or GetHashCode do not use it. It compares the
		/// fields in declaration order through their getters and returns false at the first
		/// mismatch. The change flag is not part of the comparison.
		/// </summary>
		public bool Equals(Conlin1 str)
		{
			bool ret_val = true;
			// The string comparisons call Equals on this object's value, so they need str to be
			// non-null and each string field on this side to be non-null. Otherwise a
			// NullReferenceException is thrown. A null field on str's side only makes the result
			// false.
			if (!this.Cl1_type.Equals(str.Cl1_type))
			{
				ret_val = false;
				return ret_val;
			}
			if (this.Cl1_contract != str.Cl1_contract)
			{
				ret_val = false;
				return ret_val;
			}
			if (this.Cl1_seqnum != str.Cl1_seqnum)
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Rd2231_001.Equals(str.Rd2231_001))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_title.Equals(str.Cl1_title))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_surname.Equals(str.Cl1_surname))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_firstname.Equals(str.Cl1_firstname))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_address.Equals(str.Cl1_address))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_suburb.Equals(str.Cl1_suburb))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_state.Equals(str.Cl1_state))
			{
				ret_val = false;
				return ret_val;
			}
			if (this.Cl1_zip != str.Cl1_zip)
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_phwork.Equals(str.Cl1_phwork))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_phhome.Equals(str.Cl1_phhome))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_mobile.Equals(str.Cl1_mobile))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_fax.Equals(str.Cl1_fax))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_address2.Equals(str.Cl1_address2))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_address3.Equals(str.Cl1_address3))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Rd2231_002.Equals(str.Rd2231_002))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_syncstatus.Equals(str.Cl1_syncstatus))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_address4.Equals(str.Cl1_address4))
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_mod_user.Equals(str.Cl1_mod_user))
			{
				ret_val = false;
				return ret_val;
			}
			// Dates match when their Ticks are equal, even if their Kind differs.
			if (this.Cl1_mod_date != str.Cl1_mod_date)
			{
				ret_val = false;
				return ret_val;
			}
			if (this.Cl1_mod_time != str.Cl1_mod_time)
			{
				ret_val = false;
				return ret_val;
			}
			if (!this.Cl1_cre_user.Equals(str.Cl1_cre_user))
			{
				ret_val = false;
				return ret_val;
			}
			if (this.Cl1_cre_date != str.Cl1_cre_date)
			{
				ret_val = false;
				return ret_val;
			}
			if (this.Cl1_cre_time != str.Cl1_cre_time)
			{
				ret_val = false;
				return ret_val;
			}
			// This point is reached only when all 26 fields have matched.
			return ret_val;
		}

		/// <summary>
		/// The output is the header ST[26]350%, then the length of the encoded content, a #, the
		/// content itself and a closing ;. The 26 is the field count and the 350 is the declared
		/// record size. For example, if the encoded fields plus the trailing caret come to N
		/// characters, the result reads ST[26]350%N#…^;.
		/// </summary>
		public string structToWire()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("ST[26]350%");
			// The fields are collected in a separate builder so their total length is known before
			// it goes in front of them.
			System.Text.StringBuilder content = new System.Text.StringBuilder();
			// Each field is paired with the fieldAttributes entry at its own declaration index.
			// This pairing is what makes the order here match the order that wireToStruct reads.
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_type,fieldAttributes[0]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_contract,fieldAttributes[1]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_seqnum,fieldAttributes[2]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Rd2231_001,fieldAttributes[3]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_title,fieldAttributes[4]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_surname,fieldAttributes[5]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_firstname,fieldAttributes[6]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_address,fieldAttributes[7]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_suburb,fieldAttributes[8]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_state,fieldAttributes[9]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_zip,fieldAttributes[10]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_phwork,fieldAttributes[11]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_phhome,fieldAttributes[12]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_mobile,fieldAttributes[13]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_fax,fieldAttributes[14]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_address2,fieldAttributes[15]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_address3,fieldAttributes[16]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Rd2231_002,fieldAttributes[17]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_syncstatus,fieldAttributes[18]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_address4,fieldAttributes[19]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_mod_user,fieldAttributes[20]));
			// The date fields use their DATETIME entries, so they are encoded with the storage
			// form and format given there.
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_mod_date,fieldAttributes[21]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_mod_time,fieldAttributes[22]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_cre_user,fieldAttributes[23]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_cre_date,fieldAttributes[24]));
			content.Append(Bribevik.xfnlnet.XFProtocol.fieldToWire(this.f_Cl1_cre_time,fieldAttributes[25]));
			// The caret closes the field content and is counted in the length prefix.
			content.Append("^");
			// content.Length counts characters, not bytes. For example, a content of 352
			// characters yields 352#…^;.
			sb.Append(content.Length + "#" + content.ToString() + ";");
			return sb.ToString();
		}

		/// <summary>
		/// The method consumes values from reply one after another, so each call must match the
		/// type and position of the field that structToWire wrote there. Adding or removing a read
		/// shifts every field after it. Fields are assigned directly, so loading a record does not
		/// raise Changed.
		/// </summary>
		public void wireToStruct(Bribevik.xfnlnet.SynMessage reply)
		{
			// The reads follow fieldAttributes order: strings for ALPHA entries, ints for DECIMAL
			// entries, and DateTime for the two DATETIME entries.
			this.f_Cl1_type = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_contract = Bribevik.xfnlnet.XFProtocol.wireToint(reply);
			this.f_Cl1_seqnum = Bribevik.xfnlnet.XFProtocol.wireToint(reply);
			this.f_Rd2231_001 = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_title = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_surname = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_firstname = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_address = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_suburb = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_state = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_zip = Bribevik.xfnlnet.XFProtocol.wireToint(reply);
			this.f_Cl1_phwork = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_phhome = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_mobile = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_fax = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_address2 = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_address3 = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Rd2231_002 = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_syncstatus = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_address4 = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			this.f_Cl1_mod_user = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			// Only the date reads take an attribute, and they need it for the storage form and
			// format that the DATETIME entry describes. The index must stay 21 so it matches the
			// entry used by structToWire.
			this.f_Cl1_mod_date = Bribevik.xfnlnet.XFProtocol.wireToDateTime(reply,fieldAttributes[21]);
			this.f_Cl1_mod_time = Bribevik.xfnlnet.XFProtocol.wireToint(reply);
			this.f_Cl1_cre_user = Bribevik.xfnlnet.XFProtocol.wireTostring(reply);
			// The index 24 must likewise match the cre_date entry in fieldAttributes.
			this.f_Cl1_cre_date = Bribevik.xfnlnet.XFProtocol.wireToDateTime(reply,fieldAttributes[24]);
			this.f_Cl1_cre_time = Bribevik.xfnlnet.XFProtocol.wireToint(reply);
		}

		/// <summary>
		/// This reports whether any property setter has stored a different value since the object
		/// was created. Values loaded by wireToStruct or copied by Clone do not count.
		/// </summary>
		public bool Changed
		{
			get {return m_changed;}
		}
	} // Conlin1
} // LanlaRio
