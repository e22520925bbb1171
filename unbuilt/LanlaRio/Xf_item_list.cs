/*
 * Carries a fifteen-field record (five text, two decimal, three text, four decimal and one
 * integer) between program objects and XFProtocol wire text. Property setters track edits in a
 * flag that only ever turns on. structToWire encodes the backing fields in fieldAttributes order
 * into one counted frame, and wireToStruct refills them from a SynMessage in the same order. The
 * field list, fieldAttributes, the 188 in the header and the decode sequence all have to change
 * together.
 */
using System;
using System.Text;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	[global::System.Serializable()]   
	[XFAttr(size=188)]
	public class Xf_item_list : IStructWire
	{
		private string f_Itemno = "";
		public string Itemno
		{
			get 
			{ 
				return f_Itemno;
			}
			set 
			{ 
				// Each string setter here works the same way. When the old value is null, any
				// assignment counts as a change. Otherwise the flag is set only if string.Equals
				// finds the new value different, and a null new value counts as different.
				if(f_Itemno == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Itemno.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Itemno = value; 
			}
		}
		private string f_Vendor = "";
		public string Vendor
		{
			get 
			{ 
				return f_Vendor;
			}
			set 
			{ 
				if(f_Vendor == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Vendor.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Vendor = value; 
			}
		}
		private string f_Descr = "";
		public string Descr
		{
			get 
			{ 
				return f_Descr;
			}
			set 
			{ 
				if(f_Descr == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Descr.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Descr = value; 
			}
		}
		private string f_Edesc = "";
		public string Edesc
		{
			get 
			{ 
				return f_Edesc;
			}
			set 
			{ 
				if(f_Edesc == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Edesc.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Edesc = value; 
			}
		}
		private string f_Suplcd = "";
		public string Suplcd
		{
			get 
			{ 
				return f_Suplcd;
			}
			set 
			{ 
				if(f_Suplcd == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Suplcd.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Suplcd = value; 
			}
		}
		private decimal f_Avgcst;
		public decimal Avgcst
		{
			get 
			{ 
				return f_Avgcst;
			}
			set 
			{ 
				// Decimal != compares numeric value, not scale, so setting 2.50m over 2.5m leaves
				// Changed untouched.
				if((this.f_Avgcst != value))
				{
					m_changed = true;
				}
				this.f_Avgcst = value; 
			}
		}
		private decimal f_Lstcst;
		public decimal Lstcst
		{
			get 
			{ 
				return f_Lstcst;
			}
			set 
			{ 
				if((this.f_Lstcst != value))
				{
					m_changed = true;
				}
				this.f_Lstcst = value; 
			}
		}
		private string f_Prdcat = "";
		public string Prdcat
		{
			get 
			{ 
				return f_Prdcat;
			}
			set 
			{ 
				if(f_Prdcat == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Prdcat.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Prdcat = value; 
			}
		}
		private string f_Cstctr = "";
		public string Cstctr
		{
			get 
			{ 
				return f_Cstctr;
			}
			set 
			{ 
				if(f_Cstctr == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Cstctr.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Cstctr = value; 
			}
		}
		private string f_Pikseq = "";
		public string Pikseq
		{
			get 
			{ 
				return f_Pikseq;
			}
			set 
			{ 
				if(f_Pikseq == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Pikseq.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Pikseq = value; 
			}
		}
		private decimal f_Qtyonh;
		public decimal Qtyonh
		{
			get 
			{ 
				return f_Qtyonh;
			}
			set 
			{ 
				if((this.f_Qtyonh != value))
				{
					m_changed = true;
				}
				this.f_Qtyonh = value; 
			}
		}
		private decimal f_Qtycom;
		public decimal Qtycom
		{
			get 
			{ 
				return f_Qtycom;
			}
			set 
			{ 
				if((this.f_Qtycom != value))
				{
					m_changed = true;
				}
				this.f_Qtycom = value; 
			}
		}
		private decimal f_Qtyono;
		public decimal Qtyono
		{
			get 
			{ 
				return f_Qtyono;
			}
			set 
			{ 
				if((this.f_Qtyono != value))
				{
					m_changed = true;
				}
				this.f_Qtyono = value; 
			}
		}
		private decimal f_Qtyavl;
		public decimal Qtyavl
		{
			get 
			{ 
				return f_Qtyavl;
			}
			set 
			{ 
				if((this.f_Qtyavl != value))
				{
					m_changed = true;
				}
				this.f_Qtyavl = value; 
			}
		}
		private int f_Children;
		public int Children
		{
			get 
			{ 
				return f_Children;
			}
			set 
			{ 
				if((this.f_Children != value))
				{
					m_changed = true;
				}
				this.f_Children = value; 
			}
		}
		/// <summary>
		/// Copies through the backing fields rather than the setters, so the clone reports Changed
		/// as false. Strings are shared as references, and decimals and the int are copied by
		/// value.
		/// </summary>
		public Xf_item_list Clone()
		{
		Xf_item_list retStr = new Xf_item_list();
        retStr.f_Itemno = this.f_Itemno;
        retStr.f_Vendor = this.f_Vendor;
        retStr.f_Descr = this.f_Descr;
        retStr.f_Edesc = this.f_Edesc;
        retStr.f_Suplcd = this.f_Suplcd;
        retStr.f_Avgcst = this.f_Avgcst;
        retStr.f_Lstcst = this.f_Lstcst;
        retStr.f_Prdcat = this.f_Prdcat;
        retStr.f_Cstctr = this.f_Cstctr;
        retStr.f_Pikseq = this.f_Pikseq;
        retStr.f_Qtyonh = this.f_Qtyonh;
        retStr.f_Qtycom = this.f_Qtycom;
        retStr.f_Qtyono = this.f_Qtyono;
        retStr.f_Qtyavl = this.f_Qtyavl;
        retStr.f_Children = this.f_Children;
        return retStr;
		}
		/// <summary>
		/// Compares fields in declaration order and returns at the first mismatch. Text uses
		/// ordinal string.Equals on this instance's values, which must be non-null. Decimals
		/// compare by value, so 1.0m equals 1.00m.
		/// </summary>
		public bool Equals(Xf_item_list str)
		{
		bool retBool = true;
				if(!this.Itemno.Equals(str.Itemno))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Vendor.Equals(str.Vendor))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Descr.Equals(str.Descr))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Edesc.Equals(str.Edesc))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Suplcd.Equals(str.Suplcd))
				{
					retBool = false;
					return retBool;
				}
				if((this.Avgcst != str.Avgcst))
				{
					retBool = false;
					return retBool;
				}
				if((this.Lstcst != str.Lstcst))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Prdcat.Equals(str.Prdcat))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Cstctr.Equals(str.Cstctr))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Pikseq.Equals(str.Pikseq))
				{
					retBool = false;
					return retBool;
				}
				if((this.Qtyonh != str.Qtyonh))
				{
					retBool = false;
					return retBool;
				}
				if((this.Qtycom != str.Qtycom))
				{
					retBool = false;
					return retBool;
				}
				if((this.Qtyono != str.Qtyono))
				{
					retBool = false;
					return retBool;
				}
				if((this.Qtyavl != str.Qtyavl))
				{
					retBool = false;
					return retBool;
				}
				if((this.Children != str.Children))
				{
					retBool = false;
					return retBool;
				}
				return retBool;
		}
        /// <summary>
        /// The first numbers add up to the declared size: 15 + 8 + 30 + 30 + 30 + 10 + 10 + 2 + 3 +
        /// 10 + 9 + 9 + 9 + 9 + 4 = 188. Entry i describes the i-th field encoded below.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = 
        new XFAttr[]
        {	new XFAttr( XFAttr.xftype.ALPHA,15),
			new XFAttr( XFAttr.xftype.ALPHA,8),
			new XFAttr( XFAttr.xftype.ALPHA,30),
			new XFAttr( XFAttr.xftype.ALPHA,30),
			new XFAttr( XFAttr.xftype.ALPHA,30),
			new XFAttr( XFAttr.xftype.DECIMAL,10,4),
			new XFAttr( XFAttr.xftype.DECIMAL,10,4),
			new XFAttr( XFAttr.xftype.ALPHA,2),
			new XFAttr( XFAttr.xftype.ALPHA,3),
			new XFAttr( XFAttr.xftype.ALPHA,10),
			new XFAttr( XFAttr.xftype.DECIMAL,9,3),
			new XFAttr( XFAttr.xftype.DECIMAL,9,3),
			new XFAttr( XFAttr.xftype.DECIMAL,9,3),
			new XFAttr( XFAttr.xftype.DECIMAL,9,3),
			new XFAttr( XFAttr.xftype.INT,4),
        };
        public Xf_item_list()
        {
        }
        /// <summary>
        /// Produces a header of field count and record size followed by a length-prefixed body.
        /// With fifteen attributes the header reads ST[15]188%, followed by the body length, #, the
        /// encoded fields, ^ and ;.
        /// </summary>
        public string structToWire()
        {
        StringBuilder retStr = new StringBuilder();
        // The count comes from fieldAttributes.Length but the 188 is a literal, so a width change
        // must be made here as well as in the class attribute.
        retStr.Append("ST["+fieldAttributes.Length+"]188%");
        StringBuilder sb = new StringBuilder();
        sb.Append(XFProtocol.fieldToWire(f_Itemno,fieldAttributes[0]));
        sb.Append(XFProtocol.fieldToWire(f_Vendor,fieldAttributes[1]));
        sb.Append(XFProtocol.fieldToWire(f_Descr,fieldAttributes[2]));
        sb.Append(XFProtocol.fieldToWire(f_Edesc,fieldAttributes[3]));
        sb.Append(XFProtocol.fieldToWire(f_Suplcd,fieldAttributes[4]));
        sb.Append(XFProtocol.fieldToWire(f_Avgcst,fieldAttributes[5]));
        sb.Append(XFProtocol.fieldToWire(f_Lstcst,fieldAttributes[6]));
        sb.Append(XFProtocol.fieldToWire(f_Prdcat,fieldAttributes[7]));
        sb.Append(XFProtocol.fieldToWire(f_Cstctr,fieldAttributes[8]));
        sb.Append(XFProtocol.fieldToWire(f_Pikseq,fieldAttributes[9]));
        sb.Append(XFProtocol.fieldToWire(f_Qtyonh,fieldAttributes[10]));
        sb.Append(XFProtocol.fieldToWire(f_Qtycom,fieldAttributes[11]));
        sb.Append(XFProtocol.fieldToWire(f_Qtyono,fieldAttributes[12]));
        sb.Append(XFProtocol.fieldToWire(f_Qtyavl,fieldAttributes[13]));
        sb.Append(XFProtocol.fieldToWire(f_Children,fieldAttributes[14]));
        sb.Append("^");
        // sb.Length is read after ^ is appended, so the prefix counts that terminator but not the
        // # or the ;.
        retStr.Append(sb.Length + "#" + sb.ToString() + ";");
        return retStr.ToString();
        }
        /// <summary>
        /// Reads values positionally from reply, one per call, in exactly the encode order. No
        /// attribute is passed for text or numbers, so swapping two lines would misalign the fields
        /// that follow.
        /// </summary>
        public void wireToStruct(SynMessage reply)
        {
        f_Itemno = (string)XFProtocol.wireTostring(reply);
        f_Vendor = (string)XFProtocol.wireTostring(reply);
        f_Descr = (string)XFProtocol.wireTostring(reply);
        f_Edesc = (string)XFProtocol.wireTostring(reply);
        f_Suplcd = (string)XFProtocol.wireTostring(reply);
        // Writing backing fields directly leaves Changed as it was, so decoding a reply is not
        // counted as an edit.
        f_Avgcst = (decimal)XFProtocol.wireTodecimal(reply);
        f_Lstcst = (decimal)XFProtocol.wireTodecimal(reply);
        f_Prdcat = (string)XFProtocol.wireTostring(reply);
        f_Cstctr = (string)XFProtocol.wireTostring(reply);
        f_Pikseq = (string)XFProtocol.wireTostring(reply);
        f_Qtyonh = (decimal)XFProtocol.wireTodecimal(reply);
        f_Qtycom = (decimal)XFProtocol.wireTodecimal(reply);
        f_Qtyono = (decimal)XFProtocol.wireTodecimal(reply);
        f_Qtyavl = (decimal)XFProtocol.wireTodecimal(reply);
        // Children is the last value in the frame, matching the INT entry of width 4 at index 14.
        f_Children = (int)XFProtocol.wireToint(reply);
        }

		/// <summary>
		/// Set by the setters and cleared by nothing in this class, so once true it stays true for
		/// the life of the instance. Clone gives a fresh instance with it false.
		/// </summary>
		private bool m_changed;
		public bool Changed
		{
			get { return m_changed; }
		}
    }
}
