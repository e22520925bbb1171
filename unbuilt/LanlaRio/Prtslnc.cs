/*
 * Holds one record of 29 values in private backing fields and converts it to and from a wire
 * string through XFProtocol. Public properties expose each field, and each setter sets a changed
 * flag when the value it stores differs from the old one. structToWire encodes the fields in
 * declaration order, each with the fieldAttributes entry at the same index. wireToStruct reads
 * them back from a SynMessage in that same order, so the field list, the attribute table and both
 * methods must stay aligned. Clone copies the record and Equals compares records value by value.
 */
using System;
using Bribevik.xfnlnet;
using System.Text;

namespace LanlaRio
{
[Serializable]
[XFAttr(size=350)]
public class Prtslnc : IStructWire
{
	/// <summary>
	/// String fields start as empty strings rather than null, so Equals and the string setters can
	/// call Equals on them on a fresh instance; a null can still be stored through a setter.
	/// </summary>
	private string f_Tslc_type = "";
	private string f_Tslc_sheet_id = "";
	private int f_Tslc_seq;
	private string f_Rd189c_001 = "";
	private string f_Tslc_dept1 = "";
	private string f_Tslc_award1 = "";
	private int f_Tslc_end_time1;
	private decimal f_Tslc_hours1;
	private string f_Tslc_dept2 = "";
	private string f_Tslc_award2 = "";
	private int f_Tslc_start_time2;
	private int f_Tslc_end_time2;
	private decimal f_Tslc_hours2;
	private decimal f_Tslc_whours;
	private decimal f_Tslc_sl_hours;
	private decimal f_Tslc_al_hours;
	private decimal f_Tslc_thours;
	private decimal f_Tslc_rdo_hours;
	private decimal f_Tslc_lunch1;
	private decimal f_Tslc_lunch2;
	private string f_Tslc_daytype = "";
	private int f_Tslc_wlvexc;
	private decimal f_Tslc_ph_hours;
	/// <summary>
	/// new DateTime() is DateTime.MinValue, and that is what a fresh record encodes for Tslc_date
	/// until the field is set or read from the wire.
	/// </summary>
	private DateTime f_Tslc_date = new DateTime();
	private int f_Tslc_start_time1;
	private int f_Tslc_empno;
	private int f_Tslc_lunch1_start;
	private int f_Tslc_lunch2_start;
	private string f_Rd189c_002 = "";
	/// <summary>
	/// Only the property setters set this, and only when they store a different value. Nothing in
	/// this class clears it, and Clone and wireToStruct write backing fields directly, so they
	/// never touch it.
	/// </summary>
	private bool m_changed;


	/// <summary>
	/// One entry per backing field, indexed in the order structToWire writes the fields; its length
	/// of 29 matches the field count in the "ST[29]" header.
	/// </summary>
	public static readonly XFAttr[] fieldAttributes = new XFAttr[29];
	static Prtslnc()
	{
		// Adding the second argument of every entry, with 7 for the date entry at index 23, gives
		// 350, the same figure as the class attribute size and the wire header. A width changed
		// here would no longer match those two figures unless they change with it.
		fieldAttributes[0] = new XFAttr(XFAttr.xftype.ALPHA, 1);
		fieldAttributes[1] = new XFAttr(XFAttr.xftype.ALPHA, 8);
		fieldAttributes[2] = new XFAttr(XFAttr.xftype.DECIMAL, 3);
		fieldAttributes[3] = new XFAttr(XFAttr.xftype.ALPHA, 18);
		fieldAttributes[4] = new XFAttr(XFAttr.xftype.ALPHA, 2);
		fieldAttributes[5] = new XFAttr(XFAttr.xftype.ALPHA, 4);
		fieldAttributes[6] = new XFAttr(XFAttr.xftype.DECIMAL, 4);
		fieldAttributes[7] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 2);
		fieldAttributes[8] = new XFAttr(XFAttr.xftype.ALPHA, 2);
		fieldAttributes[9] = new XFAttr(XFAttr.xftype.ALPHA, 4);
		fieldAttributes[10] = new XFAttr(XFAttr.xftype.DECIMAL, 4);
		fieldAttributes[11] = new XFAttr(XFAttr.xftype.DECIMAL, 4);
		fieldAttributes[12] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 2);
		fieldAttributes[13] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 2);
		fieldAttributes[14] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 2);
		fieldAttributes[15] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 2);
		fieldAttributes[16] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 2);
		fieldAttributes[17] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 2);
		fieldAttributes[18] = new XFAttr(XFAttr.xftype.DECIMAL, 4, 2);
		fieldAttributes[19] = new XFAttr(XFAttr.xftype.DECIMAL, 4, 2);
		fieldAttributes[20] = new XFAttr(XFAttr.xftype.ALPHA, 3);
		fieldAttributes[21] = new XFAttr(XFAttr.xftype.DECIMAL, 1);
		fieldAttributes[22] = new XFAttr(XFAttr.xftype.DECIMAL, 5, 2);
		// Only the date entry passes extra type and format arguments. wireToStruct hands this same
		// entry to wireToDateTime, so encoding and decoding use one description.
		fieldAttributes[23] = new XFAttr(XFAttr.xftype.DATETIME, (XFAttr.xftype)13, (XFAttr.xfformat)3, 7);
		fieldAttributes[24] = new XFAttr(XFAttr.xftype.DECIMAL, 4);
		fieldAttributes[25] = new XFAttr(XFAttr.xftype.DECIMAL, 9);
		fieldAttributes[26] = new XFAttr(XFAttr.xftype.DECIMAL, 4);
		fieldAttributes[27] = new XFAttr(XFAttr.xftype.DECIMAL, 4);
		// The last field takes 216 of the 350 total, far more than any other entry.
		fieldAttributes[28] = new XFAttr(XFAttr.xftype.ALPHA, 216);
	}

	/// <summary>
	/// Leaves every field at its declared default, with Changed false.
	/// </summary>
	public Prtslnc() 
	{
	}

	public string Tslc_type
	{
		// The change test runs before the store. If the old value is null, the flag is set even
		// when the new value is also null. Otherwise string.Equals makes an ordinal,
		// case-sensitive comparison, so "ab" to "AB" marks a change, an equal string does not, and
		// assigning null over "ab" does.
		set { if (f_Tslc_type == null) { m_changed = true; } else if (!f_Tslc_type.Equals(value)) { m_changed = true; }; f_Tslc_type = value;}
		get { return f_Tslc_type;}
	}

	public string Tslc_sheet_id
	{
		set { if (f_Tslc_sheet_id == null) { m_changed = true; } else if (!f_Tslc_sheet_id.Equals(value)) { m_changed = true; }; f_Tslc_sheet_id = value;}
		get { return f_Tslc_sheet_id;}
	}

	public int Tslc_seq
	{
		// Value types compare with !=, so assigning 5 over 5 leaves Changed as it was, while 5 to
		// 6 sets it.
		set { if (f_Tslc_seq != value) { m_changed = true; }; f_Tslc_seq = value;}
		get { return f_Tslc_seq;}
	}

	public string Rd189c_001
	{
		set { if (f_Rd189c_001 == null) { m_changed = true; } else if (!f_Rd189c_001.Equals(value)) { m_changed = true; }; f_Rd189c_001 = value;}
		get { return f_Rd189c_001;}
	}

	public string Tslc_dept1
	{
		set { if (f_Tslc_dept1 == null) { m_changed = true; } else if (!f_Tslc_dept1.Equals(value)) { m_changed = true; }; f_Tslc_dept1 = value;}
		get { return f_Tslc_dept1;}
	}

	public string Tslc_award1
	{
		set { if (f_Tslc_award1 == null) { m_changed = true; } else if (!f_Tslc_award1.Equals(value)) { m_changed = true; }; f_Tslc_award1 = value;}
		get { return f_Tslc_award1;}
	}

	public int Tslc_end_time1
	{
		set { if (f_Tslc_end_time1 != value) { m_changed = true; }; f_Tslc_end_time1 = value;}
		get { return f_Tslc_end_time1;}
	}

	public decimal Tslc_hours1
	{
		// Decimal != compares numeric value only, so setting 7.50 over 7.5 is not a change even
		// though the scale differs.
		set { if (f_Tslc_hours1 != value) { m_changed = true; }; f_Tslc_hours1 = value;}
		get { return f_Tslc_hours1;}
	}

	public string Tslc_dept2
	{
		set { if (f_Tslc_dept2 == null) { m_changed = true; } else if (!f_Tslc_dept2.Equals(value)) { m_changed = true; }; f_Tslc_dept2 = value;}
		get { return f_Tslc_dept2;}
	}

	public string Tslc_award2
	{
		set { if (f_Tslc_award2 == null) { m_changed = true; } else if (!f_Tslc_award2.Equals(value)) { m_changed = true; }; f_Tslc_award2 = value;}
		get { return f_Tslc_award2;}
	}

	public int Tslc_start_time2
	{
		set { if (f_Tslc_start_time2 != value) { m_changed = true; }; f_Tslc_start_time2 = value;}
		get { return f_Tslc_start_time2;}
	}

	public int Tslc_end_time2
	{
		set { if (f_Tslc_end_time2 != value) { m_changed = true; }; f_Tslc_end_time2 = value;}
		get { return f_Tslc_end_time2;}
	}

	public decimal Tslc_hours2
	{
		set { if (f_Tslc_hours2 != value) { m_changed = true; }; f_Tslc_hours2 = value;}
		get { return f_Tslc_hours2;}
	}

	public decimal Tslc_whours
	{
		set { if (f_Tslc_whours != value) { m_changed = true; }; f_Tslc_whours = value;}
		get { return f_Tslc_whours;}
	}

	public decimal Tslc_sl_hours
	{
		set { if (f_Tslc_sl_hours != value) { m_changed = true; }; f_Tslc_sl_hours = value;}
		get { return f_Tslc_sl_hours;}
	}

	public decimal Tslc_al_hours
	{
		set { if (f_Tslc_al_hours != value) { m_changed = true; }; f_Tslc_al_hours = value;}
		get { return f_Tslc_al_hours;}
	}

	public decimal Tslc_thours
	{
		set { if (f_Tslc_thours != value) { m_changed = true; }; f_Tslc_thours = value;}
		get { return f_Tslc_thours;}
	}

	public decimal Tslc_rdo_hours
	{
		set { if (f_Tslc_rdo_hours != value) { m_changed = true; }; f_Tslc_rdo_hours = value;}
		get { return f_Tslc_rdo_hours;}
	}

	public decimal Tslc_lunch1
	{
		set { if (f_Tslc_lunch1 != value) { m_changed = true; }; f_Tslc_lunch1 = value;}
		get { return f_Tslc_lunch1;}
	}

	public decimal Tslc_lunch2
	{
		set { if (f_Tslc_lunch2 != value) { m_changed = true; }; f_Tslc_lunch2 = value;}
		get { return f_Tslc_lunch2;}
	}

	public string Tslc_daytype
	{
		set { if (f_Tslc_daytype == null) { m_changed = true; } else if (!f_Tslc_daytype.Equals(value)) { m_changed = true; }; f_Tslc_daytype = value;}
		get { return f_Tslc_daytype;}
	}

	public int Tslc_wlvexc
	{
		set { if (f_Tslc_wlvexc != value) { m_changed = true; }; f_Tslc_wlvexc = value;}
		get { return f_Tslc_wlvexc;}
	}

	public decimal Tslc_ph_hours
	{
		set { if (f_Tslc_ph_hours != value) { m_changed = true; }; f_Tslc_ph_hours = value;}
		get { return f_Tslc_ph_hours;}
	}

	public DateTime Tslc_date
	{
		// DateTime != compares ticks and ignores Kind, so the same instant with a different Kind
		// does not mark a change.
		set { if (f_Tslc_date != value) { m_changed = true; }; f_Tslc_date = value;}
		get { return f_Tslc_date;}
	}

	public int Tslc_start_time1
	{
		set { if (f_Tslc_start_time1 != value) { m_changed = true; }; f_Tslc_start_time1 = value;}
		get { return f_Tslc_start_time1;}
	}

	public int Tslc_empno
	{
		set { if (f_Tslc_empno != value) { m_changed = true; }; f_Tslc_empno = value;}
		get { return f_Tslc_empno;}
	}

	public int Tslc_lunch1_start
	{
		set { if (f_Tslc_lunch1_start != value) { m_changed = true; }; f_Tslc_lunch1_start = value;}
		get { return f_Tslc_lunch1_start;}
	}

	public int Tslc_lunch2_start
	{
		set { if (f_Tslc_lunch2_start != value) { m_changed = true; }; f_Tslc_lunch2_start = value;}
		get { return f_Tslc_lunch2_start;}
	}

	public string Rd189c_002
	{
		set { if (f_Rd189c_002 == null) { m_changed = true; } else if (!f_Rd189c_002.Equals(value)) { m_changed = true; }; f_Rd189c_002 = value;}
		get { return f_Rd189c_002;}
	}



	/// <summary>
	/// Builds a new instance and copies each backing field directly, bypassing the setters, so the
	/// copy reports Changed as false whatever the source reports. String references are shared, and
	/// since .NET strings are immutable, neither copy can alter the other's text.
	/// </summary>
	public Prtslnc Clone()
	{
		Prtslnc cloneStr = new Prtslnc();
		cloneStr.f_Tslc_type = this.f_Tslc_type;
		cloneStr.f_Tslc_sheet_id = this.f_Tslc_sheet_id;
		cloneStr.f_Tslc_seq = this.f_Tslc_seq;
		cloneStr.f_Rd189c_001 = this.f_Rd189c_001;
		cloneStr.f_Tslc_dept1 = this.f_Tslc_dept1;
		cloneStr.f_Tslc_award1 = this.f_Tslc_award1;
		cloneStr.f_Tslc_end_time1 = this.f_Tslc_end_time1;
		cloneStr.f_Tslc_hours1 = this.f_Tslc_hours1;
		cloneStr.f_Tslc_dept2 = this.f_Tslc_dept2;
		cloneStr.f_Tslc_award2 = this.f_Tslc_award2;
		cloneStr.f_Tslc_start_time2 = this.f_Tslc_start_time2;
		cloneStr.f_Tslc_end_time2 = this.f_Tslc_end_time2;
		cloneStr.f_Tslc_hours2 = this.f_Tslc_hours2;
		cloneStr.f_Tslc_whours = this.f_Tslc_whours;
		cloneStr.f_Tslc_sl_hours = this.f_Tslc_sl_hours;
		cloneStr.f_Tslc_al_hours = this.f_Tslc_al_hours;
		cloneStr.f_Tslc_thours = this.f_Tslc_thours;
		cloneStr.f_Tslc_rdo_hours = this.f_Tslc_rdo_hours;
		cloneStr.f_Tslc_lunch1 = this.f_Tslc_lunch1;
		cloneStr.f_Tslc_lunch2 = this.f_Tslc_lunch2;
		cloneStr.f_Tslc_daytype = this.f_Tslc_daytype;
		cloneStr.f_Tslc_wlvexc = this.f_Tslc_wlvexc;
		cloneStr.f_Tslc_ph_hours = this.f_Tslc_ph_hours;
		cloneStr.f_Tslc_date = this.f_Tslc_date;
		cloneStr.f_Tslc_start_time1 = this.f_Tslc_start_time1;
		cloneStr.f_Tslc_empno = this.f_Tslc_empno;
		cloneStr.f_Tslc_lunch1_start = this.f_Tslc_lunch1_start;
		cloneStr.f_Tslc_lunch2_start = this.f_Tslc_lunch2_start;
		cloneStr.f_Rd189c_002 = this.f_Rd189c_002;
		return cloneStr;
	}

	/// <summary>
	/// Compares the 29 values in declaration order, returns false at the first mismatch, and
	/// returns true only if all of them match; Changed is not compared. str must not be null, and
	/// neither may any string property on this instance, or the Equals call on it throws
	/// NullReferenceException. This overload takes a Prtslnc, so a call made through an
	/// object-typed reference resolves to object.Equals instead.
	/// </summary>
	public bool Equals(Prtslnc str)
	{
		bool eq = true;

		// String fields use string.Equals, which is ordinal and case-sensitive, so "a" and "a "
		// differ; numeric and date fields use !=.
		if (!this.Tslc_type.Equals(str.Tslc_type))
		{
			eq = false;
			return eq;
		}

		if (!this.Tslc_sheet_id.Equals(str.Tslc_sheet_id))
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_seq != str.Tslc_seq)
		{
			eq = false;
			return eq;
		}

		if (!this.Rd189c_001.Equals(str.Rd189c_001))
		{
			eq = false;
			return eq;
		}

		if (!this.Tslc_dept1.Equals(str.Tslc_dept1))
		{
			eq = false;
			return eq;
		}

		if (!this.Tslc_award1.Equals(str.Tslc_award1))
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_end_time1 != str.Tslc_end_time1)
		{
			eq = false;
			return eq;
		}

		// The same decimal rule as in the setters applies here: 7.5 and 7.50 compare equal.
		if (this.Tslc_hours1 != str.Tslc_hours1)
		{
			eq = false;
			return eq;
		}

		if (!this.Tslc_dept2.Equals(str.Tslc_dept2))
		{
			eq = false;
			return eq;
		}

		if (!this.Tslc_award2.Equals(str.Tslc_award2))
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_start_time2 != str.Tslc_start_time2)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_end_time2 != str.Tslc_end_time2)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_hours2 != str.Tslc_hours2)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_whours != str.Tslc_whours)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_sl_hours != str.Tslc_sl_hours)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_al_hours != str.Tslc_al_hours)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_thours != str.Tslc_thours)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_rdo_hours != str.Tslc_rdo_hours)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_lunch1 != str.Tslc_lunch1)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_lunch2 != str.Tslc_lunch2)
		{
			eq = false;
			return eq;
		}

		if (!this.Tslc_daytype.Equals(str.Tslc_daytype))
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_wlvexc != str.Tslc_wlvexc)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_ph_hours != str.Tslc_ph_hours)
		{
			eq = false;
			return eq;
		}

		// Equal ticks make two dates equal here even when their Kind differs.
		if (this.Tslc_date != str.Tslc_date)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_start_time1 != str.Tslc_start_time1)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_empno != str.Tslc_empno)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_lunch1_start != str.Tslc_lunch1_start)
		{
			eq = false;
			return eq;
		}

		if (this.Tslc_lunch2_start != str.Tslc_lunch2_start)
		{
			eq = false;
			return eq;
		}

		if (!this.Rd189c_002.Equals(str.Rd189c_002))
		{
			eq = false;
			return eq;
		}

		// Reached only when no comparison above returned early, so every field matched.
		return eq;
	}

	/// <summary>
	/// Encodes every field into one string: a fixed header, then the body's character count, "#",
	/// the body and ";". It reads the backing fields without changing them or the changed flag.
	/// </summary>
	public string structToWire()
	{
		StringBuilder sb = new StringBuilder();
		// 29 is the field count and 350 the size given on the class attribute.
		sb.Append("ST[29]350%");

		StringBuilder b = new StringBuilder();
		// Each call encodes one field with the attribute at the same index. This index order must
		// match the read order in wireToStruct, or a round trip would put values into the wrong
		// fields.
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_type, fieldAttributes[0]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_sheet_id, fieldAttributes[1]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_seq, fieldAttributes[2]));
		b.Append(XFProtocol.fieldToWire((object)f_Rd189c_001, fieldAttributes[3]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_dept1, fieldAttributes[4]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_award1, fieldAttributes[5]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_end_time1, fieldAttributes[6]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_hours1, fieldAttributes[7]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_dept2, fieldAttributes[8]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_award2, fieldAttributes[9]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_start_time2, fieldAttributes[10]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_end_time2, fieldAttributes[11]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_hours2, fieldAttributes[12]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_whours, fieldAttributes[13]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_sl_hours, fieldAttributes[14]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_al_hours, fieldAttributes[15]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_thours, fieldAttributes[16]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_rdo_hours, fieldAttributes[17]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_lunch1, fieldAttributes[18]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_lunch2, fieldAttributes[19]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_daytype, fieldAttributes[20]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_wlvexc, fieldAttributes[21]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_ph_hours, fieldAttributes[22]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_date, fieldAttributes[23]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_start_time1, fieldAttributes[24]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_empno, fieldAttributes[25]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_lunch1_start, fieldAttributes[26]));
		b.Append(XFProtocol.fieldToWire((object)f_Tslc_lunch2_start, fieldAttributes[27]));
		b.Append(XFProtocol.fieldToWire((object)f_Rd189c_002, fieldAttributes[28]));
		// The "^" closes the body and is counted in the length written below.
		b.Append("^");

		// b.Length is the character count of the body including "^". For example, a 351-character
		// body yields "ST[29]350%351#", then the body, then ";".
		sb.Append(b.Length + "#" + b + ";");
		return sb.ToString();
	}

	/// <summary>
	/// Overwrites every backing field from reply with one call per field, in the same order
	/// structToWire writes them. The calls take no index, so call order alone decides which value
	/// lands in which field. Setters are bypassed, so Changed keeps whatever value it had before.
	/// </summary>
	public void wireToStruct(SynMessage reply)
	{
		f_Tslc_type = XFProtocol.wireTostring(reply);
		f_Tslc_sheet_id = XFProtocol.wireTostring(reply);
		f_Tslc_seq = XFProtocol.wireToint(reply);
		f_Rd189c_001 = XFProtocol.wireTostring(reply);
		f_Tslc_dept1 = XFProtocol.wireTostring(reply);
		f_Tslc_award1 = XFProtocol.wireTostring(reply);
		f_Tslc_end_time1 = XFProtocol.wireToint(reply);
		f_Tslc_hours1 = XFProtocol.wireTodecimal(reply);
		f_Tslc_dept2 = XFProtocol.wireTostring(reply);
		f_Tslc_award2 = XFProtocol.wireTostring(reply);
		f_Tslc_start_time2 = XFProtocol.wireToint(reply);
		f_Tslc_end_time2 = XFProtocol.wireToint(reply);
		f_Tslc_hours2 = XFProtocol.wireTodecimal(reply);
		f_Tslc_whours = XFProtocol.wireTodecimal(reply);
		f_Tslc_sl_hours = XFProtocol.wireTodecimal(reply);
		f_Tslc_al_hours = XFProtocol.wireTodecimal(reply);
		f_Tslc_thours = XFProtocol.wireTodecimal(reply);
		f_Tslc_rdo_hours = XFProtocol.wireTodecimal(reply);
		f_Tslc_lunch1 = XFProtocol.wireTodecimal(reply);
		f_Tslc_lunch2 = XFProtocol.wireTodecimal(reply);
		f_Tslc_daytype = XFProtocol.wireTostring(reply);
		f_Tslc_wlvexc = XFProtocol.wireToint(reply);
		f_Tslc_ph_hours = XFProtocol.wireTodecimal(reply);
		// The date is the only field decoded with its attribute, the same entry 23 used when
		// encoding.
		f_Tslc_date = XFProtocol.wireToDateTime(reply, fieldAttributes[23]);
		f_Tslc_start_time1 = XFProtocol.wireToint(reply);
		f_Tslc_empno = XFProtocol.wireToint(reply);
		f_Tslc_lunch1_start = XFProtocol.wireToint(reply);
		f_Tslc_lunch2_start = XFProtocol.wireToint(reply);
		f_Rd189c_002 = XFProtocol.wireTostring(reply);
	}

	/// <summary>
	/// True once any setter has stored a value different from the one it replaced since
	/// construction. Clone, wireToStruct and Equals leave it untouched.
	/// </summary>
	public bool Changed
	{
		// Read-only, so callers can test the flag but cannot clear it through this class.
		get{ return m_changed;}
	}
}
}
