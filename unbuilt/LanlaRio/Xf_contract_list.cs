/*
 * Carries five string fields and converts them to and from the XFProtocol wire format. Each
 * property setter raises a shared changed flag when its value differs, and fieldAttributes gives
 * each field's alpha width by wire position. structToWire writes the fields in that order and
 * wireToStruct reads them back in the same order, so a change to one field has to be mirrored in
 * the attributes, both wire methods, Clone and Equals.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	/// <summary>
	/// The 150 here and in the "ST[5]150%" header equals the fieldAttributes widths 6+30+6+100+8.
	/// </summary>
	[Serializable()]
	[XFAttr(size=150)]
	public class Xf_contract_list : IStructWire
    {
        #region LocalStructFieldsAttributes

        // we need to create the defined fields from the structure. These are not
        // top level so they are not included there and must be done separately.

        public static readonly XFAttr[] fieldAttributes;

        #endregion

        #region LocalStructFields

        // Fields from XfContractListing   
        private string f_Co_key = "";

        private string f_Co_name = "";

        private string f_Co_cusnum = "";

        private string f_Co_address = "";

        private string f_Co_lotno = "";


        #endregion

        #region XFProperties

        public string Co_key
        {
            get { return f_Co_key;  }
            // Raises m_changed when the old value is null or differs ordinally from the new one,
            // and never lowers it: setting Co_key from "" to "" leaves Changed false, while "" to
            // "1" makes it true.
            set { if (f_Co_key == null) m_changed = true; else if (!f_Co_key.Equals(value)) m_changed = true; f_Co_key = value; }
        }

        public string Co_name
        {
            get { return f_Co_name;  }
            set { if (f_Co_name == null) m_changed = true; else if (!f_Co_name.Equals(value)) m_changed = true; f_Co_name = value; }
        }

        public string Co_cusnum
        {
            get { return f_Co_cusnum;  }
            set { if (f_Co_cusnum == null) m_changed = true; else if (!f_Co_cusnum.Equals(value)) m_changed = true; f_Co_cusnum = value; }
        }

        public string Co_address
        {
            get { return f_Co_address;  }
            set { if (f_Co_address == null) m_changed = true; else if (!f_Co_address.Equals(value)) m_changed = true; f_Co_address = value; }
        }

        public string Co_lotno
        {
            get { return f_Co_lotno;  }
            set { if (f_Co_lotno == null) m_changed = true; else if (!f_Co_lotno.Equals(value)) m_changed = true; f_Co_lotno = value; }
        }


        #endregion

        #region ClassProperties
        /// <summary>
        /// A record built by Clone starts with this false, and wireToStruct leaves it as it was,
        /// since both write the backing fields directly.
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
		public Xf_contract_list Clone()
		{
            // The copy gets only the five field values; its changed flag starts false.
            Xf_contract_list rec = new Xf_contract_list();
			rec.f_Co_key = f_Co_key;
			rec.f_Co_name = f_Co_name;
			rec.f_Co_cusnum = f_Co_cusnum;
			rec.f_Co_address = f_Co_address;
			rec.f_Co_lotno = f_Co_lotno;
			return(rec);
		}
		/// <summary>
		/// compare another struct with this
		/// </summary>
		/// <returns></returns>
		public bool Equals(Xf_contract_list str)
		{
			// Returns false at the first field that differs by ordinal, case-sensitive comparison;
			// str and this record's strings must be non-null.
			bool OK=true;
			if (!this.Co_key.Equals(str.Co_key))
			{
				OK = false;
				return(OK);
			}
			if (!this.Co_name.Equals(str.Co_name))
			{
				OK = false;
				return(OK);
			}
			if (!this.Co_cusnum.Equals(str.Co_cusnum))
			{
				OK = false;
				return(OK);
			}
			if (!this.Co_address.Equals(str.Co_address))
			{
				OK = false;
				return(OK);
			}
			if (!this.Co_lotno.Equals(str.Co_lotno))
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
        /// Index i holds the width of the i-th field on the wire: 6, 30, 6, 100 and 8 characters,
        /// all alpha.
        /// </summary>
        static Xf_contract_list()
        {
            fieldAttributes = new XFAttr[5];
            fieldAttributes[0] = new XFAttr(XFAttr.xftype.Alpha, 6);
            fieldAttributes[1] = new XFAttr(XFAttr.xftype.Alpha, 30);
            fieldAttributes[2] = new XFAttr(XFAttr.xftype.Alpha, 6);
            fieldAttributes[3] = new XFAttr(XFAttr.xftype.Alpha, 100);
            fieldAttributes[4] = new XFAttr(XFAttr.xftype.Alpha, 8);
        }

        ///<Summary>
        /// Xf_contract_list class constructor
        ///<Summary>
        public Xf_contract_list()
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
            // Header "ST[5]150%", then the body length, "#", the body and ";". The length includes
            // the closing "^", so fields totalling 150 characters are announced as 151.
            StringBuilder sb = new StringBuilder();
            sb.Append("ST[5]150%");
            StringBuilder sb1=new StringBuilder();
            sb1.Append(XFProtocol.fieldToWire(this.f_Co_key, fieldAttributes[0]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Co_name, fieldAttributes[1]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Co_cusnum, fieldAttributes[2]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Co_address, fieldAttributes[3]));
            sb1.Append(XFProtocol.fieldToWire(this.f_Co_lotno, fieldAttributes[4]));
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
            // Field order must match structToWire, since each read takes the next field from
            // reply; Changed is not raised.
            this.f_Co_key = XFProtocol.wireTostring(reply);
            this.f_Co_name = XFProtocol.wireTostring(reply);
            this.f_Co_cusnum = XFProtocol.wireTostring(reply);
            this.f_Co_address = XFProtocol.wireTostring(reply);
            this.f_Co_lotno = XFProtocol.wireTostring(reply);
        }
        #endregion WireToStruct

    }
}
