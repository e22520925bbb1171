/*
 * Holds three string fields and converts them to and from the XFProtocol wire format. Property
 * setters raise one shared changed flag on any differing value, and fieldAttributes records each
 * field's alpha width in wire order. structToWire and wireToStruct write and read the fields in
 * that same order.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	/// <summary>
	/// 119 is the sum of the widths 15, 100 and 4, and it reappears in the "ST[3]119%" header.
	/// </summary>
	[Serializable()]
	[XFAttr(size=119)]
	public class Xf_doh_itemlist : IStructWire
    {
        #region LocalStructFieldsAttributes

        // we need to create the defined fields from the structure. These are not
        // top level so they are not included there and must be done separately.

        public static readonly XFAttr[] fieldAttributes;

        #endregion

        #region LocalStructFields

        /// <summary>
        /// Starts empty rather than null, because Equals calls Equals on this record's strings.
        /// </summary>
        private string f_Xf_dil_item = "";

        private string f_Xf_dil_desc = "";

        private string f_Xf_dil_uom = "";


        #endregion

        #region XFProperties

        public string Xf_dil_item
        {
            get { return f_Xf_dil_item;  }
            // Setting a value equal to the current one leaves the flag alone; a different value,
            // or a null current value, raises it, and nothing lowers it again.
            set { if (f_Xf_dil_item == null) m_changed = true; else if (!f_Xf_dil_item.Equals(value)) m_changed = true; f_Xf_dil_item = value; }
        }

        public string Xf_dil_desc
        {
            get { return f_Xf_dil_desc;  }
            set { if (f_Xf_dil_desc == null) m_changed = true; else if (!f_Xf_dil_desc.Equals(value)) m_changed = true; f_Xf_dil_desc = value; }
        }

        public string Xf_dil_uom
        {
            get { return f_Xf_dil_uom;  }
            set { if (f_Xf_dil_uom == null) m_changed = true; else if (!f_Xf_dil_uom.Equals(value)) m_changed = true; f_Xf_dil_uom = value; }
        }


        #endregion

        #region ClassProperties
        /// <summary>
        /// Clone returns a record with this false, and wireToStruct leaves it as it was.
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
		public Xf_doh_itemlist Clone()
		{
            // Strings are immutable, so copying the references gives an independent record.
            Xf_doh_itemlist rec = new Xf_doh_itemlist();
			rec.f_Xf_dil_item = f_Xf_dil_item;
			rec.f_Xf_dil_desc = f_Xf_dil_desc;
			rec.f_Xf_dil_uom = f_Xf_dil_uom;
			return(rec);
		}
		/// <summary>
		/// compare another struct with this
		/// </summary>
		/// <returns></returns>
		public bool Equals(Xf_doh_itemlist str)
		{
			// Stops at the first mismatch in wire order; comparison is ordinal and case-sensitive,
			// so "kg" and "KG" differ.
			bool OK=true;
			if (!this.Xf_dil_item.Equals(str.Xf_dil_item))
			{
				OK = false;
				return(OK);
			}
			if (!this.Xf_dil_desc.Equals(str.Xf_dil_desc))
			{
				OK = false;
				return(OK);
			}
			if (!this.Xf_dil_uom.Equals(str.Xf_dil_uom))
			{
				OK = false;
				return(OK);
			}
			return(OK);
		}
        #endregion

        #region ClassVars
        private bool m_changed;
        #endregion

        #region ClassConstructor

        /// <summary>
        /// Fills the attributes once, before the class is first used: 15, 100 and 4 characters for
        /// the fields in wire order.
        /// </summary>
        static Xf_doh_itemlist()
        {
            fieldAttributes = new XFAttr[3];
            fieldAttributes[0] = new XFAttr(XFAttr.xftype.Alpha, 15);
            fieldAttributes[1] = new XFAttr(XFAttr.xftype.Alpha, 100);
            fieldAttributes[2] = new XFAttr(XFAttr.xftype.Alpha, 4);
        }

        ///<Summary>
        /// Xf_doh_itemlist class constructor
        ///<Summary>
        public Xf_doh_itemlist()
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
            // The length before "#" is measured after "^" is appended, so a body of 119 field
            // characters reads "ST[3]119%120#...^;".
            StringBuilder sb = new StringBuilder();
            sb.Append("ST[3]119%");
            StringBuilder sb1=new StringBuilder();
            sb1.Append(XFProtocol.fieldToWire(this.f_Xf_dil_item, fieldAttributes[0]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Xf_dil_desc, fieldAttributes[1]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Xf_dil_uom, fieldAttributes[2]));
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
            // Reads in the order structToWire writes; swapping two of these lines would put each
            // value into the other field.
            this.f_Xf_dil_item = XFProtocol.wireTostring(reply);
            this.f_Xf_dil_desc = XFProtocol.wireTostring(reply);
            this.f_Xf_dil_uom = XFProtocol.wireTostring(reply);
        }
        #endregion WireToStruct

    }
}
