/*
 * Carries a five-field record, an int At_connect_id and four strings, and converts it to and from
 * the same wire text form as Ivctblu. Setters raise m_changed when a value differs from the stored
 * one. structToWire writes the fields in fieldAttributes order under an "ST[5]51%" header, and
 * wireToStruct reads them back in that order without touching the flag.
 */
using System;
using Bribevik.xfnlnet;

namespace LanlaRio
{
    /// <summary>
    /// 51 equals 6+12+12+9+12, the sum of the second arguments in fieldAttributes, and appears
    /// again in structToWire's header.
    /// </summary>
    [Serializable, XFAttr(size=51)]
    public class Xf_authticket: IStructWire
    {


        /// <summary>
        /// Entry i goes with the i-th field that structToWire writes; only the first entry, for the
        /// int At_connect_id, uses xftype.d.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes =
        {
        new XFAttr(XFAttr.xftype.d,6),
        new XFAttr(XFAttr.xftype.a,12),
        new XFAttr(XFAttr.xftype.a,12),
        new XFAttr(XFAttr.xftype.a,9),
        new XFAttr(XFAttr.xftype.a,12),

        };

        private int f_At_connect_id;
        public int At_connect_id { 
           get
           {
              return f_At_connect_id;
           }
           set
           {
              // An int compares by value, so only a different number marks the record changed.
              if (f_At_connect_id != value)
              {
                  m_changed = true;
              }
              f_At_connect_id = value; 
           } 
        }
        private String f_At_user_name = "";
        public string At_user_name { 
           get
           {
              return f_At_user_name;
           }
           // As in Ivctblu, a stored null or any unequal new value, null included, marks the
           // record changed.
           set
           {
              if (f_At_user_name == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_At_user_name.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_At_user_name = value; 
           } 
        }
        private String f_At_user_pwd = "";
        public string At_user_pwd { 
           get
           {
              return f_At_user_pwd;
           }
           set
           {
              if (f_At_user_pwd == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_At_user_pwd.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_At_user_pwd = value; 
           } 
        }
        private String f_At_comp_name = "";
        public string At_comp_name { 
           get
           {
              return f_At_comp_name;
           }
           set
           {
              if (f_At_comp_name == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_At_comp_name.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_At_comp_name = value; 
           } 
        }
        private String f_At_comp_pwd = "";
        public string At_comp_pwd { 
           get
           {
              return f_At_comp_pwd;
           }
           set
           {
              if (f_At_comp_pwd == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_At_comp_pwd.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_At_comp_pwd = value; 
           } 
        }
        /// <summary>
        /// Copies backing fields directly, so the copy starts with Changed false.
        /// </summary>
        public Xf_authticket Clone()
        {
           Xf_authticket newInstance = new Xf_authticket();
              newInstance.f_At_connect_id = this.f_At_connect_id;
              newInstance.f_At_user_name = this.f_At_user_name;
              newInstance.f_At_user_pwd = this.f_At_user_pwd;
              newInstance.f_At_comp_name = this.f_At_comp_name;
              newInstance.f_At_comp_pwd = this.f_At_comp_pwd;
              return newInstance;
        }
        /// <summary>
        /// Stops at the first differing field. It needs a non-null str and non-null string fields
        /// on this instance, and is an overload, not an override of object.Equals.
        /// </summary>
        public bool Equals(Xf_authticket str)
        {
           bool rslt = true;
              if(this.At_connect_id != str.At_connect_id)
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.At_user_name.Equals(str.At_user_name))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.At_user_pwd.Equals(str.At_user_pwd))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.At_comp_name.Equals(str.At_comp_name))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.At_comp_pwd.Equals(str.At_comp_pwd))
              {
                  rslt = false;
                  return rslt;
              }
           return rslt;
        }


        public Xf_authticket()
        {
        }



        public string structToWire()
        {
            System.Text.StringBuilder xfnlet_struct = new System.Text.StringBuilder();
            // 5 is the field count and 51 repeats the class size; both are fixed text to edit by
            // hand if the fields change.
            xfnlet_struct.Append("ST[5]51%");
            System.Text.StringBuilder xfnlet_struct_entity = new System.Text.StringBuilder();
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_At_connect_id , fieldAttributes[0] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_At_user_name , fieldAttributes[1] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_At_user_pwd , fieldAttributes[2] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_At_comp_name , fieldAttributes[3] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_At_comp_pwd , fieldAttributes[4] ) ); 
            xfnlet_struct_entity.Append("^");
            // The length prefix counts the entity characters, including the "^".
            xfnlet_struct.Append(xfnlet_struct_entity.Length + "#" + xfnlet_struct_entity.ToString() + ";");
            return xfnlet_struct.ToString();
        }


        /// <summary>
        /// Reads in the order structToWire writes, int first, straight into the backing fields, so
        /// Changed is unaffected.
        /// </summary>
        public void wireToStruct(SynMessage reply)
        {
            this.f_At_connect_id = XFProtocol.wireToint( reply );
            this.f_At_user_name = XFProtocol.wireTostring( reply );
            this.f_At_user_pwd = XFProtocol.wireTostring( reply );
            this.f_At_comp_name = XFProtocol.wireTostring( reply );
            this.f_At_comp_pwd = XFProtocol.wireTostring( reply );
        }

        /// <summary>
        /// Nothing in this class clears it once a setter has set it.
        /// </summary>
        public bool Changed
        {
          get
          {
              return m_changed;
          }
        }

        private bool m_changed = false;



    }
}
