/*
 * Converts a four-field record to and from XFProtocol wire text and remembers whether a setter
 * changed it. structToWire encodes the backing fields in fieldAttributes order inside a counted
 * frame, and wireToStruct reads the same four values back from a SynMessage in that order. Clone
 * and wireToStruct write the fields directly, so neither of them raises the change flag.
 */
using System;
using System.Text;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	[global::System.Serializable()]   
	[XFAttr(size=44)]
	public class Xf_doh_jobsum : IStructWire
	{
		private string f_Xf_djs_prior = "";
		public string Xf_djs_prior
		{
			get 
			{ 
				return f_Xf_djs_prior;
			}
			set 
			{ 
				// A null current value always counts as a change. Otherwise the flag rises only
				// when the new value differs, so assigning null over text counts as a change too.
				if(f_Xf_djs_prior == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Xf_djs_prior.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Xf_djs_prior = value; 
			}
		}
		private string f_Xf_djs_desc = "";
		public string Xf_djs_desc
		{
			get 
			{ 
				return f_Xf_djs_desc;
			}
			set 
			{ 
				if(f_Xf_djs_desc == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Xf_djs_desc.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Xf_djs_desc = value; 
			}
		}
		private int f_Xf_djs_outs;
		public int Xf_djs_outs
		{
			get 
			{ 
				return f_Xf_djs_outs;
			}
			set 
			{ 
				if((this.f_Xf_djs_outs != value))
				{
					m_changed = true;
				}
				this.f_Xf_djs_outs = value; 
			}
		}
		private int f_Xf_djs_wait;
		public int Xf_djs_wait
		{
			get 
			{ 
				return f_Xf_djs_wait;
			}
			set 
			{ 
				if((this.f_Xf_djs_wait != value))
				{
					m_changed = true;
				}
				this.f_Xf_djs_wait = value; 
			}
		}
		/// <summary>
		/// The copy is built through the backing fields, so its Changed starts false whatever this
		/// instance holds.
		/// </summary>
		public Xf_doh_jobsum Clone()
		{
		Xf_doh_jobsum retStr = new Xf_doh_jobsum();
        retStr.f_Xf_djs_prior = this.f_Xf_djs_prior;
        retStr.f_Xf_djs_desc = this.f_Xf_djs_desc;
        retStr.f_Xf_djs_outs = this.f_Xf_djs_outs;
        retStr.f_Xf_djs_wait = this.f_Xf_djs_wait;
        return retStr;
		}
		/// <summary>
		/// Stops at the first differing field. It calls Equals on this instance's strings, so those
		/// must be non-null, and so must str.
		/// </summary>
		public bool Equals(Xf_doh_jobsum str)
		{
		bool retBool = true;
				if(!this.Xf_djs_prior.Equals(str.Xf_djs_prior))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Xf_djs_desc.Equals(str.Xf_djs_desc))
				{
					retBool = false;
					return retBool;
				}
				if((this.Xf_djs_outs != str.Xf_djs_outs))
				{
					retBool = false;
					return retBool;
				}
				if((this.Xf_djs_wait != str.Xf_djs_wait))
				{
					retBool = false;
					return retBool;
				}
				return retBool;
		}
        /// <summary>
        /// Widths 2 + 30 + 6 + 6 = 44, the size declared on the class. Entry i describes the i-th
        /// field encoded below and decoded in wireToStruct.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = 
        new XFAttr[]
        {	new XFAttr( XFAttr.xftype.ALPHA,2),
			new XFAttr( XFAttr.xftype.ALPHA,30),
			new XFAttr( XFAttr.xftype.DECIMAL,6),
			new XFAttr( XFAttr.xftype.DECIMAL,6),
        };
        public Xf_doh_jobsum()
        {
        }
        public string structToWire()
        {
        StringBuilder retStr = new StringBuilder();
        // The 44 is typed in rather than read from the attribute. The body length computed
        // afterwards includes the closing ^.
        retStr.Append("ST["+fieldAttributes.Length+"]44%");
        StringBuilder sb = new StringBuilder();
        sb.Append(XFProtocol.fieldToWire(f_Xf_djs_prior,fieldAttributes[0]));
        sb.Append(XFProtocol.fieldToWire(f_Xf_djs_desc,fieldAttributes[1]));
        sb.Append(XFProtocol.fieldToWire(f_Xf_djs_outs,fieldAttributes[2]));
        sb.Append(XFProtocol.fieldToWire(f_Xf_djs_wait,fieldAttributes[3]));
        sb.Append("^");
        retStr.Append(sb.Length + "#" + sb.ToString() + ";");
        return retStr.ToString();
        }
        public void wireToStruct(SynMessage reply)
        {
        f_Xf_djs_prior = (string)XFProtocol.wireTostring(reply);
        f_Xf_djs_desc = (string)XFProtocol.wireTostring(reply);
        f_Xf_djs_outs = (int)XFProtocol.wireToint(reply);
        f_Xf_djs_wait = (int)XFProtocol.wireToint(reply);
        }

		private bool m_changed;
		public bool Changed
		{
			get { return m_changed; }
		}
    }
}
