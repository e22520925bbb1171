/*
 * Holds a two-field code and description record and converts it to and from XFProtocol wire text.
 * The setters flag edits, while Clone and the wire routines work on the backing fields without
 * touching that flag.
 */
using System;
using System.Text;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	[global::System.Serializable()]   
	[XFAttr(size=42)]
	public class Xf_vencat : IStructWire
	{
		private string f_Code = "";
		public string Code
		{
			get 
			{ 
				return f_Code;
			}
			set 
			{ 
				if(f_Code == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Code.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Code = value; 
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
		public Xf_vencat Clone()
		{
		Xf_vencat retStr = new Xf_vencat();
        retStr.f_Code = this.f_Code;
        retStr.f_Descr = this.f_Descr;
        return retStr;
		}
		/// <summary>
		/// Checks Code, then Descr, with ordinal string.Equals and returns false at the first
		/// difference. A null Code or Descr on this instance, or a null str, throws.
		/// </summary>
		public bool Equals(Xf_vencat str)
		{
		bool retBool = true;
				if(!this.Code.Equals(str.Code))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Descr.Equals(str.Descr))
				{
					retBool = false;
					return retBool;
				}
				return retBool;
		}
        /// <summary>
        /// Widths 2 + 40 = 42, the size in the class attribute and in the structToWire header.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = 
        new XFAttr[]
        {	new XFAttr( XFAttr.xftype.ALPHA,2),
			new XFAttr( XFAttr.xftype.ALPHA,40),
        };
        public Xf_vencat()
        {
        }
        public string structToWire()
        {
        StringBuilder retStr = new StringBuilder();
        // Yields a header of ST[2]42%. The 42 is a literal, while the 2 comes from the array
        // length.
        retStr.Append("ST["+fieldAttributes.Length+"]42%");
        StringBuilder sb = new StringBuilder();
        sb.Append(XFProtocol.fieldToWire(f_Code,fieldAttributes[0]));
        sb.Append(XFProtocol.fieldToWire(f_Descr,fieldAttributes[1]));
        sb.Append("^");
        retStr.Append(sb.Length + "#" + sb.ToString() + ";");
        return retStr.ToString();
        }
        public void wireToStruct(SynMessage reply)
        {
        f_Code = (string)XFProtocol.wireTostring(reply);
        // Descr must be read second because values come off reply in encode order.
        f_Descr = (string)XFProtocol.wireTostring(reply);
        }

		private bool m_changed;
		public bool Changed
		{
			get { return m_changed; }
		}
    }
}
