/*
 * Carries a six-field text record for XFProtocol transfer. Setters compare old and new values and
 * set a change flag that nothing here clears. structToWire encodes the backing fields through the
 * matching fieldAttributes entries into a framed string, and wireToStruct reads six strings back
 * from a SynMessage in the same order. Clone and wireToStruct write fields directly, so they never
 * raise the flag.
 */
using System;
using System.Text;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	[global::System.Serializable()]   
	[XFAttr(size=100)]
	public class Xf_vend_list : IStructWire
	{
		private string f_Venno = "";
		public string Venno
		{
			get 
			{ 
				return f_Venno;
			}
			set 
			{ 
				// Any assignment while the field is null marks a change, even assigning null
				// again. Otherwise string.Equals decides.
				if(f_Venno == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Venno.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Venno = value; 
			}
		}
		private string f_Name = "";
		public string Name
		{
			get 
			{ 
				return f_Name;
			}
			set 
			{ 
				if(f_Name == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Name.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Name = value; 
			}
		}
		private string f_Catg = "";
		public string Catg
		{
			get 
			{ 
				return f_Catg;
			}
			set 
			{ 
				if(f_Catg == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Catg.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Catg = value; 
			}
		}
		private string f_State = "";
		public string State
		{
			get 
			{ 
				return f_State;
			}
			set 
			{ 
				if(f_State == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_State.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_State = value; 
			}
		}
		private string f_Phone = "";
		public string Phone
		{
			get 
			{ 
				return f_Phone;
			}
			set 
			{ 
				if(f_Phone == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Phone.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Phone = value; 
			}
		}
		private string f_Faxno = "";
		public string Faxno
		{
			get 
			{ 
				return f_Faxno;
			}
			set 
			{ 
				if(f_Faxno == null)
				{
					m_changed = true;
				}
				else
				{
				if(!this.f_Faxno.Equals(value))
				{
					m_changed = true;
				}
				}
				this.f_Faxno = value; 
			}
		}
		/// <summary>
		/// A field-by-field copy that skips the setters, so the new instance starts with Changed
		/// false.
		/// </summary>
		public Xf_vend_list Clone()
		{
		Xf_vend_list retStr = new Xf_vend_list();
        retStr.f_Venno = this.f_Venno;
        retStr.f_Name = this.f_Name;
        retStr.f_Catg = this.f_Catg;
        retStr.f_State = this.f_State;
        retStr.f_Phone = this.f_Phone;
        retStr.f_Faxno = this.f_Faxno;
        return retStr;
		}
		/// <summary>
		/// Six ordinal comparisons in declaration order, returning false early. The Changed flag is
		/// not compared, so a clone equals its source.
		/// </summary>
		public bool Equals(Xf_vend_list str)
		{
		bool retBool = true;
				if(!this.Venno.Equals(str.Venno))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Name.Equals(str.Name))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Catg.Equals(str.Catg))
				{
					retBool = false;
					return retBool;
				}
				if(!this.State.Equals(str.State))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Phone.Equals(str.Phone))
				{
					retBool = false;
					return retBool;
				}
				if(!this.Faxno.Equals(str.Faxno))
				{
					retBool = false;
					return retBool;
				}
				return retBool;
		}
        /// <summary>
        /// Widths 8 + 35 + 2 + 15 + 20 + 20 = 100, matching size=100 on the class and the literal
        /// in the header.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = 
        new XFAttr[]
        {	new XFAttr( XFAttr.xftype.ALPHA,8),
			new XFAttr( XFAttr.xftype.ALPHA,35),
			new XFAttr( XFAttr.xftype.ALPHA,2),
			new XFAttr( XFAttr.xftype.ALPHA,15),
			new XFAttr( XFAttr.xftype.ALPHA,20),
			new XFAttr( XFAttr.xftype.ALPHA,20),
        };
        public Xf_vend_list()
        {
        }
        public string structToWire()
        {
        StringBuilder retStr = new StringBuilder();
        // The header reads ST[6]100%. The body after it is prefixed with its own length, which
        // includes the ^ terminator.
        retStr.Append("ST["+fieldAttributes.Length+"]100%");
        StringBuilder sb = new StringBuilder();
        sb.Append(XFProtocol.fieldToWire(f_Venno,fieldAttributes[0]));
        sb.Append(XFProtocol.fieldToWire(f_Name,fieldAttributes[1]));
        sb.Append(XFProtocol.fieldToWire(f_Catg,fieldAttributes[2]));
        sb.Append(XFProtocol.fieldToWire(f_State,fieldAttributes[3]));
        sb.Append(XFProtocol.fieldToWire(f_Phone,fieldAttributes[4]));
        sb.Append(XFProtocol.fieldToWire(f_Faxno,fieldAttributes[5]));
        sb.Append("^");
        retStr.Append(sb.Length + "#" + sb.ToString() + ";");
        return retStr.ToString();
        }
        /// <summary>
        /// Every value is taken as a string in encode order, so adding a field means adding a read
        /// here at the same position as in structToWire.
        /// </summary>
        public void wireToStruct(SynMessage reply)
        {
        f_Venno = (string)XFProtocol.wireTostring(reply);
        f_Name = (string)XFProtocol.wireTostring(reply);
        f_Catg = (string)XFProtocol.wireTostring(reply);
        f_State = (string)XFProtocol.wireTostring(reply);
        f_Phone = (string)XFProtocol.wireTostring(reply);
        f_Faxno = (string)XFProtocol.wireTostring(reply);
        }

		/// <summary>
		/// Set by any differing assignment and never reset by this class.
		/// </summary>
		private bool m_changed;
		public bool Changed
		{
			get { return m_changed; }
		}
    }
}
