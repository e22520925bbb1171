/*
 * Pairs a text key with a date for XFProtocol transfer. structToWire encodes both fields in
 * fieldAttributes order, wireToStruct reads them back in the same order, and only the property
 * setters raise the change flag.
 */
using System;
using System.Text;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	[global::System.Serializable()]   
	[XFAttr(size=17)]
	public class Xf_test : IStructWire
	{
		private string f_Key = "";
		public string Key
		{
			get 
			{ 
				return f_Key;
			}
			set 
			{ 
				if(f_Key == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Key.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Key = value; 
			}
		}
		private DateTime f_Jdate;
		public DateTime Jdate
		{
			get 
			{ 
				return f_Jdate;
			}
			set 
			{ 
				// DateTime != compares ticks only, so a value that differs just in Kind does not
				// count as a change.
				if((this.f_Jdate != value))
				{
					m_changed = true;
				}
				this.f_Jdate = value; 
			}
		}
		public Xf_test Clone()
		{
		Xf_test retStr = new Xf_test();
        retStr.f_Key = this.f_Key;
        retStr.f_Jdate = this.f_Jdate;
        return retStr;
		}
		public bool Equals(Xf_test str)
		{
		bool retBool = true;
				if(!this.Key.Equals(str.Key))
				{
					retBool = false;
					return retBool;
				}
				if((this.Jdate != str.Jdate))
				{
					retBool = false;
					return retBool;
				}
				return retBool;
		}
        /// <summary>
        /// Widths 10 + 7 give the declared size of 17. The date entry also carries a DATETIME type
        /// and a YYMD format.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = 
        new XFAttr[]
        {	new XFAttr( XFAttr.xftype.ALPHA,10),
			new XFAttr( XFAttr.xftype.DATE, XFAttr.xftype.DATETIME, XFAttr.xfformat.YYMD,7),
        };
        public Xf_test()
        {
        }
        public string structToWire()
        {
        StringBuilder retStr = new StringBuilder();
        retStr.Append("ST["+fieldAttributes.Length+"]17%");
        StringBuilder sb = new StringBuilder();
        sb.Append(XFProtocol.fieldToWire(f_Key,fieldAttributes[0]));
        sb.Append(XFProtocol.fieldToWire(f_Jdate,fieldAttributes[1]));
        sb.Append("^");
        retStr.Append(sb.Length + "#" + sb.ToString() + ";");
        return retStr.ToString();
        }
        public void wireToStruct(SynMessage reply)
        {
        f_Key = (string)XFProtocol.wireTostring(reply);
        // Unlike the text read, the date read is given its attribute, so the decoder receives the
        // same format entry used for encoding.
        f_Jdate = (DateTime)XFProtocol.wireToDateTime(reply,fieldAttributes[1]);
        }

		private bool m_changed;
		public bool Changed
		{
			get { return m_changed; }
		}
    }
}
