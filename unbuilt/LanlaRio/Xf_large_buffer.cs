/*
 * Wraps a single text field of width 1000 for XFProtocol transfer. A setter flags edits, while the
 * encode and decode routines work on the backing field and bypass that flag.
 */
using System;
using System.Text;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	[global::System.Serializable()]   
	[XFAttr(size=1000)]
	public class Xf_large_buffer : IStructWire
	{
		private string f_Txt = "";
		public string Txt
		{
			get 
			{ 
				return f_Txt;
			}
			set 
			{ 
				// A null old value always counts as a change. Otherwise only a value that
				// string.Equals rejects does.
				if(f_Txt == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Txt.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Txt = value; 
			}
		}
		public Xf_large_buffer Clone()
		{
		Xf_large_buffer retStr = new Xf_large_buffer();
        retStr.f_Txt = this.f_Txt;
        return retStr;
		}
		public bool Equals(Xf_large_buffer str)
		{
		bool retBool = true;
				if(!this.Txt.Equals(str.Txt))
				{
					retBool = false;
					return retBool;
				}
				return retBool;
		}
        public static readonly XFAttr[] fieldAttributes = 
        new XFAttr[]
        {	new XFAttr( XFAttr.xftype.ALPHA,1000),
        };
        public Xf_large_buffer()
        {
        }
        public string structToWire()
        {
        StringBuilder retStr = new StringBuilder();
        // With one attribute the header is ST[1]1000%. The 1000 is typed in and must match the
        // class attribute and the single width.
        retStr.Append("ST["+fieldAttributes.Length+"]1000%");
        StringBuilder sb = new StringBuilder();
        sb.Append(XFProtocol.fieldToWire(f_Txt,fieldAttributes[0]));
        sb.Append("^");
        retStr.Append(sb.Length + "#" + sb.ToString() + ";");
        return retStr.ToString();
        }
        public void wireToStruct(SynMessage reply)
        {
        // The one value in reply fills the field directly, leaving Changed as it was.
        f_Txt = (string)XFProtocol.wireTostring(reply);
        }

		private bool m_changed;
		public bool Changed
		{
			get { return m_changed; }
		}
    }
}
