/*
 * Holds one 25-field record in private backing fields behind public properties, and converts it to
 * and from a text wire form through XFProtocol. Each setter raises a shared m_changed flag when
 * the new value differs from the stored one, and Changed exposes that flag. structToWire walks the
 * fields in declaration order and pairs each one with the fieldAttributes entry at the same index.
 * wireToStruct reads the fields back in that same order and writes the backing fields directly, so
 * it never touches the flag. Clone and Equals cover the same 25 fields in the same order.
 */
using System;
using Bribevik.xfnlnet;

namespace LanlaRio
{
    /// <summary>
    /// The size of 400 equals the sum of the second arguments in fieldAttributes
    /// (1+6+3+11+6+30+20+30+30+30+30+20+3+8+20+20+20+20+3+3+30+3+2+6+45 = 400), and structToWire
    /// writes 400 again in its header; changing an entry without updating both leaves them out of
    /// step.
    /// </summary>
    [Serializable, XFAttr(size=400)]
    public class Ivctblu: IStructWire
    {


        /// <summary>
        /// One entry per serialized field, matched by position: entry i goes with the i-th field
        /// that structToWire writes, so inserting or reordering an entry shifts every later field
        /// onto the wrong descriptor. The two int fields (Ivtu_seqnum at index 2 and Ivtu_delcode
        /// at index 19) use xftype.d, and every string field uses xftype.a. The array reference is
        /// static readonly and shared by all instances, but its elements can still be replaced.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes =
        {
        new XFAttr(XFAttr.xftype.a,1),
        new XFAttr(XFAttr.xftype.a,6),
        new XFAttr(XFAttr.xftype.d,3),
        new XFAttr(XFAttr.xftype.a,11),
        new XFAttr(XFAttr.xftype.a,6),
        new XFAttr(XFAttr.xftype.a,30),
        new XFAttr(XFAttr.xftype.a,20),
        new XFAttr(XFAttr.xftype.a,30),
        new XFAttr(XFAttr.xftype.a,30),
        new XFAttr(XFAttr.xftype.a,30),
        new XFAttr(XFAttr.xftype.a,30),
        new XFAttr(XFAttr.xftype.a,20),
        new XFAttr(XFAttr.xftype.a,3),
        new XFAttr(XFAttr.xftype.a,8),
        new XFAttr(XFAttr.xftype.a,20),
        new XFAttr(XFAttr.xftype.a,20),
        new XFAttr(XFAttr.xftype.a,20),
        new XFAttr(XFAttr.xftype.a,20),
        new XFAttr(XFAttr.xftype.a,3),
        new XFAttr(XFAttr.xftype.d,3),
        new XFAttr(XFAttr.xftype.a,30),
        new XFAttr(XFAttr.xftype.a,3),
        new XFAttr(XFAttr.xftype.a,2),
        new XFAttr(XFAttr.xftype.a,6),
        new XFAttr(XFAttr.xftype.a,45),

        };

        /// <summary>
        /// Starts as the empty string rather than null, so Equals can call string.Equals on it for
        /// a freshly constructed instance without throwing.
        /// </summary>
        private String f_Ivtu_type = "";
        public string Ivtu_type { 
           get
           {
              return f_Ivtu_type;
           }
           // Marks the record changed when the stored value is null, whatever the new value is, or
           // when the values differ by ordinal, case-sensitive comparison. For example, setting
           // "A" over "A" leaves Changed as it was, while setting "a" or null over "A" sets it,
           // because string.Equals(null) returns false.
           set
           {
              if (f_Ivtu_type == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_type.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              // The assignment always runs after the comparison, so the check sees the old value.
              // Storing null here makes the next set mark the record changed no matter what value
              // it brings.
              f_Ivtu_type = value; 
           } 
        }
        /// <summary>
        /// Index 1 in fieldAttributes; it follows the same null and equality rule as Ivtu_type.
        /// </summary>
        private String f_Ivtu_custno = "";
        public string Ivtu_custno { 
           get
           {
              return f_Ivtu_custno;
           }
           set
           {
              if (f_Ivtu_custno == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_custno.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_custno = value; 
           } 
        }
        /// <summary>
        /// An int backing field defaults to 0, so a new record holds 0 here until a setter or
        /// wireToStruct assigns it.
        /// </summary>
        private int f_Ivtu_seqnum;
        public int Ivtu_seqnum { 
           get
           {
              return f_Ivtu_seqnum;
           }
           set
           {
              // Plain value comparison: writing the same number again does not mark the record
              // changed, and there is no null case for an int.
              if (f_Ivtu_seqnum != value)
              {
                  m_changed = true;
              }
              f_Ivtu_seqnum = value; 
           } 
        }
        /// <summary>
        /// Index 3 in fieldAttributes. This property and every later string property use the same
        /// change rule as Ivtu_type.
        /// </summary>
        private String f_Rd148u_001 = "";
        public string Rd148u_001 { 
           get
           {
              return f_Rd148u_001;
           }
           set
           {
              if (f_Rd148u_001 == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Rd148u_001.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Rd148u_001 = value; 
           } 
        }
        private String f_Ivtu_title = "";
        public string Ivtu_title { 
           get
           {
              return f_Ivtu_title;
           }
           set
           {
              if (f_Ivtu_title == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_title.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_title = value; 
           } 
        }
        /// <summary>
        /// Index 5; its fieldAttributes entry has the second argument 30, like the four address
        /// lines and Ivtu_position. The setter accepts any string, and the entry is consulted only
        /// when structToWire runs.
        /// </summary>
        private String f_Ivtu_surname = "";
        public string Ivtu_surname { 
           get
           {
              return f_Ivtu_surname;
           }
           set
           {
              if (f_Ivtu_surname == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_surname.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_surname = value; 
           } 
        }
        private String f_Ivtu_firstname = "";
        public string Ivtu_firstname { 
           get
           {
              return f_Ivtu_firstname;
           }
           set
           {
              if (f_Ivtu_firstname == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_firstname.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_firstname = value; 
           } 
        }
        private String f_Ivtu_address = "";
        public string Ivtu_address { 
           get
           {
              return f_Ivtu_address;
           }
           set
           {
              if (f_Ivtu_address == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_address.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_address = value; 
           } 
        }
        private String f_Ivtu_address2 = "";
        public string Ivtu_address2 { 
           get
           {
              return f_Ivtu_address2;
           }
           set
           {
              if (f_Ivtu_address2 == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_address2.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_address2 = value; 
           } 
        }
        private String f_Ivtu_address3 = "";
        public string Ivtu_address3 { 
           get
           {
              return f_Ivtu_address3;
           }
           set
           {
              if (f_Ivtu_address3 == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_address3.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_address3 = value; 
           } 
        }
        private String f_Ivtu_address4 = "";
        public string Ivtu_address4 { 
           get
           {
              return f_Ivtu_address4;
           }
           set
           {
              if (f_Ivtu_address4 == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_address4.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_address4 = value; 
           } 
        }
        private String f_Ivtu_suburb = "";
        public string Ivtu_suburb { 
           get
           {
              return f_Ivtu_suburb;
           }
           set
           {
              if (f_Ivtu_suburb == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_suburb.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_suburb = value; 
           } 
        }
        /// <summary>
        /// Index 12 is one of the short entries (3), alongside Ivtu_initials and Ivtu_contacttype;
        /// the setter does not compare the value with that number.
        /// </summary>
        private String f_Ivtu_state = "";
        public string Ivtu_state { 
           get
           {
              return f_Ivtu_state;
           }
           set
           {
              if (f_Ivtu_state == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_state.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_state = value; 
           } 
        }
        private String f_Ivtu_zip = "";
        public string Ivtu_zip { 
           get
           {
              return f_Ivtu_zip;
           }
           set
           {
              if (f_Ivtu_zip == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_zip.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_zip = value; 
           } 
        }
        private String f_Ivtu_phwork = "";
        public string Ivtu_phwork { 
           get
           {
              return f_Ivtu_phwork;
           }
           set
           {
              if (f_Ivtu_phwork == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_phwork.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_phwork = value; 
           } 
        }
        private String f_Ivtu_phhome = "";
        public string Ivtu_phhome { 
           get
           {
              return f_Ivtu_phhome;
           }
           set
           {
              if (f_Ivtu_phhome == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_phhome.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_phhome = value; 
           } 
        }
        private String f_Ivtu_mobile = "";
        public string Ivtu_mobile { 
           get
           {
              return f_Ivtu_mobile;
           }
           set
           {
              if (f_Ivtu_mobile == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_mobile.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_mobile = value; 
           } 
        }
        private String f_Ivtu_fax = "";
        public string Ivtu_fax { 
           get
           {
              return f_Ivtu_fax;
           }
           set
           {
              if (f_Ivtu_fax == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_fax.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_fax = value; 
           } 
        }
        private String f_Ivtu_initials = "";
        public string Ivtu_initials { 
           get
           {
              return f_Ivtu_initials;
           }
           set
           {
              if (f_Ivtu_initials == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_initials.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_initials = value; 
           } 
        }
        /// <summary>
        /// The second int field. It is boxed at fieldAttributes[19] with xftype.d when written, and
        /// read back with wireToint.
        /// </summary>
        private int f_Ivtu_delcode;
        public int Ivtu_delcode { 
           get
           {
              return f_Ivtu_delcode;
           }
           set
           {
              // As with Ivtu_seqnum, only a different number sets the flag.
              if (f_Ivtu_delcode != value)
              {
                  m_changed = true;
              }
              f_Ivtu_delcode = value; 
           } 
        }
        private String f_Ivtu_position = "";
        public string Ivtu_position { 
           get
           {
              return f_Ivtu_position;
           }
           set
           {
              if (f_Ivtu_position == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_position.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_position = value; 
           } 
        }
        private String f_Ivtu_contacttype = "";
        public string Ivtu_contacttype { 
           get
           {
              return f_Ivtu_contacttype;
           }
           set
           {
              if (f_Ivtu_contacttype == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_contacttype.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_contacttype = value; 
           } 
        }
        /// <summary>
        /// Index 22 has the smallest string entry after Ivtu_type (2). The setter stores whatever
        /// string it receives.
        /// </summary>
        private String f_Ivtu_country = "";
        public string Ivtu_country { 
           get
           {
              return f_Ivtu_country;
           }
           set
           {
              if (f_Ivtu_country == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_country.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_country = value; 
           } 
        }
        private String f_Ivtu_plantid = "";
        public string Ivtu_plantid { 
           get
           {
              return f_Ivtu_plantid;
           }
           set
           {
              if (f_Ivtu_plantid == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Ivtu_plantid.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Ivtu_plantid = value; 
           } 
        }
        /// <summary>
        /// The last field, at index 24, paired with the largest entry (45). It is also the last
        /// value that Clone, Equals, structToWire and wireToStruct handle, so a new field appended
        /// after it must be added to all four and to fieldAttributes.
        /// </summary>
        private String f_Rd148u_002 = "";
        public string Rd148u_002 { 
           get
           {
              return f_Rd148u_002;
           }
           set
           {
              if (f_Rd148u_002 == null)
              {
                  m_changed = true;
              }
              else
              {
                  if (!f_Rd148u_002.Equals(value))
                  {
                      m_changed = true;
                  }
              }
              f_Rd148u_002 = value; 
           } 
        }
        /// <summary>
        /// Copies backing fields directly rather than through the setters, and does not copy
        /// m_changed, so the copy starts with Changed false whatever the source reports. String
        /// references are shared, but a later set on either instance replaces that instance's
        /// reference only.
        /// </summary>
        public Ivctblu Clone()
        {
           Ivctblu newInstance = new Ivctblu();
              newInstance.f_Ivtu_type = this.f_Ivtu_type;
              newInstance.f_Ivtu_custno = this.f_Ivtu_custno;
              newInstance.f_Ivtu_seqnum = this.f_Ivtu_seqnum;
              newInstance.f_Rd148u_001 = this.f_Rd148u_001;
              newInstance.f_Ivtu_title = this.f_Ivtu_title;
              newInstance.f_Ivtu_surname = this.f_Ivtu_surname;
              newInstance.f_Ivtu_firstname = this.f_Ivtu_firstname;
              newInstance.f_Ivtu_address = this.f_Ivtu_address;
              newInstance.f_Ivtu_address2 = this.f_Ivtu_address2;
              newInstance.f_Ivtu_address3 = this.f_Ivtu_address3;
              newInstance.f_Ivtu_address4 = this.f_Ivtu_address4;
              newInstance.f_Ivtu_suburb = this.f_Ivtu_suburb;
              newInstance.f_Ivtu_state = this.f_Ivtu_state;
              newInstance.f_Ivtu_zip = this.f_Ivtu_zip;
              newInstance.f_Ivtu_phwork = this.f_Ivtu_phwork;
              newInstance.f_Ivtu_phhome = this.f_Ivtu_phhome;
              newInstance.f_Ivtu_mobile = this.f_Ivtu_mobile;
              newInstance.f_Ivtu_fax = this.f_Ivtu_fax;
              newInstance.f_Ivtu_initials = this.f_Ivtu_initials;
              newInstance.f_Ivtu_delcode = this.f_Ivtu_delcode;
              newInstance.f_Ivtu_position = this.f_Ivtu_position;
              newInstance.f_Ivtu_contacttype = this.f_Ivtu_contacttype;
              newInstance.f_Ivtu_country = this.f_Ivtu_country;
              newInstance.f_Ivtu_plantid = this.f_Ivtu_plantid;
              newInstance.f_Rd148u_002 = this.f_Rd148u_002;
              return newInstance;
        }
        /// <summary>
        /// Compares field by field in declaration order, returns false at the first mismatch, and
        /// returns true only if all 25 match; strings compare ordinally and case-sensitively. str
        /// must not be null, and this instance's string fields must not be null, or a
        /// NullReferenceException is thrown; a null field on str just gives false. This is an
        /// overload, not an override of object.Equals, so calls typed as object and hash-based
        /// collections use reference equality instead.
        /// </summary>
        public bool Equals(Ivctblu str)
        {
           bool rslt = true;
              if(!this.Ivtu_type.Equals(str.Ivtu_type))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_custno.Equals(str.Ivtu_custno))
              {
                  rslt = false;
                  return rslt;
              }
              // The int fields compare with != rather than Equals.
              if(this.Ivtu_seqnum != str.Ivtu_seqnum)
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Rd148u_001.Equals(str.Rd148u_001))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_title.Equals(str.Ivtu_title))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_surname.Equals(str.Ivtu_surname))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_firstname.Equals(str.Ivtu_firstname))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_address.Equals(str.Ivtu_address))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_address2.Equals(str.Ivtu_address2))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_address3.Equals(str.Ivtu_address3))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_address4.Equals(str.Ivtu_address4))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_suburb.Equals(str.Ivtu_suburb))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_state.Equals(str.Ivtu_state))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_zip.Equals(str.Ivtu_zip))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_phwork.Equals(str.Ivtu_phwork))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_phhome.Equals(str.Ivtu_phhome))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_mobile.Equals(str.Ivtu_mobile))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_fax.Equals(str.Ivtu_fax))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_initials.Equals(str.Ivtu_initials))
              {
                  rslt = false;
                  return rslt;
              }
              // The second int comparison, placed at the same position as Ivtu_delcode in the
              // field order.
              if(this.Ivtu_delcode != str.Ivtu_delcode)
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_position.Equals(str.Ivtu_position))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_contacttype.Equals(str.Ivtu_contacttype))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_country.Equals(str.Ivtu_country))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Ivtu_plantid.Equals(str.Ivtu_plantid))
              {
                  rslt = false;
                  return rslt;
              }
              if(!this.Rd148u_002.Equals(str.Rd148u_002))
              {
                  rslt = false;
                  return rslt;
              }
           // Reached only when no field differed.
           return rslt;
        }


        /// <summary>
        /// Leaves every string at "", every int at 0 and Changed false; the setters or wireToStruct
        /// fill the instance afterward.
        /// </summary>
        public Ivctblu()
        {
        }



        /// <summary>
        /// The output is the header, then the entity length, "#", the entity and ";". The entity is
        /// the fieldToWire output of each field in index order, closed with "^". For example, if
        /// the encoded fields totalled 10 characters, the entity would be 11 long and the result
        /// would be "ST[25]400%11#", those 11 characters and ";".
        /// </summary>
        public string structToWire()
        {
            System.Text.StringBuilder xfnlet_struct = new System.Text.StringBuilder();
            // 25 is the number of fields written below and 400 repeats the class size attribute.
            // Both are fixed text, so adding or removing a field means editing this literal by
            // hand.
            xfnlet_struct.Append("ST[25]400%");
            System.Text.StringBuilder xfnlet_struct_entity = new System.Text.StringBuilder();
            // The (object) cast lets one fieldToWire signature take both the strings and the two
            // boxed ints; the attribute at the same index travels with each value.
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_type , fieldAttributes[0] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_custno , fieldAttributes[1] ) ); 
            // An int field, boxed here and paired with the first xftype.d entry.
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_seqnum , fieldAttributes[2] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Rd148u_001 , fieldAttributes[3] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_title , fieldAttributes[4] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_surname , fieldAttributes[5] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_firstname , fieldAttributes[6] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_address , fieldAttributes[7] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_address2 , fieldAttributes[8] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_address3 , fieldAttributes[9] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_address4 , fieldAttributes[10] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_suburb , fieldAttributes[11] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_state , fieldAttributes[12] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_zip , fieldAttributes[13] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_phwork , fieldAttributes[14] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_phhome , fieldAttributes[15] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_mobile , fieldAttributes[16] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_fax , fieldAttributes[17] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_initials , fieldAttributes[18] ) ); 
            // The second int, paired with the xftype.d entry at index 19.
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_delcode , fieldAttributes[19] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_position , fieldAttributes[20] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_contacttype , fieldAttributes[21] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_country , fieldAttributes[22] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Ivtu_plantid , fieldAttributes[23] ) ); 
            xfnlet_struct_entity.Append( XFProtocol.fieldToWire( (object) this.f_Rd148u_002 , fieldAttributes[24] ) ); 
            // The terminator is appended before the length is taken, so it is counted in the
            // prefix.
            xfnlet_struct_entity.Append("^");
            // StringBuilder.Length counts UTF-16 chars, not bytes.
            xfnlet_struct.Append(xfnlet_struct_entity.Length + "#" + xfnlet_struct_entity.ToString() + ";");
            return xfnlet_struct.ToString();
        }


        /// <summary>
        /// Fills the instance from reply, calling wireToint for the two int fields and wireTostring
        /// for the rest. Every call gets the same reply, so which value each call returns depends
        /// only on its place in this sequence, and that sequence must match the order structToWire
        /// writes. The method assigns backing fields directly, so no comparison is made and Changed
        /// stays as it was.
        /// </summary>
        public void wireToStruct(SynMessage reply)
        {
            this.f_Ivtu_type = XFProtocol.wireTostring( reply );
            this.f_Ivtu_custno = XFProtocol.wireTostring( reply );
            // The third read is an int, matching the xftype.d entry at fieldAttributes[2]; reading
            // a string here would break the match for all later fields.
            this.f_Ivtu_seqnum = XFProtocol.wireToint( reply );
            this.f_Rd148u_001 = XFProtocol.wireTostring( reply );
            this.f_Ivtu_title = XFProtocol.wireTostring( reply );
            this.f_Ivtu_surname = XFProtocol.wireTostring( reply );
            this.f_Ivtu_firstname = XFProtocol.wireTostring( reply );
            this.f_Ivtu_address = XFProtocol.wireTostring( reply );
            this.f_Ivtu_address2 = XFProtocol.wireTostring( reply );
            this.f_Ivtu_address3 = XFProtocol.wireTostring( reply );
            this.f_Ivtu_address4 = XFProtocol.wireTostring( reply );
            this.f_Ivtu_suburb = XFProtocol.wireTostring( reply );
            this.f_Ivtu_state = XFProtocol.wireTostring( reply );
            this.f_Ivtu_zip = XFProtocol.wireTostring( reply );
            this.f_Ivtu_phwork = XFProtocol.wireTostring( reply );
            this.f_Ivtu_phhome = XFProtocol.wireTostring( reply );
            this.f_Ivtu_mobile = XFProtocol.wireTostring( reply );
            this.f_Ivtu_fax = XFProtocol.wireTostring( reply );
            this.f_Ivtu_initials = XFProtocol.wireTostring( reply );
            // The second int read, matching fieldAttributes[19].
            this.f_Ivtu_delcode = XFProtocol.wireToint( reply );
            this.f_Ivtu_position = XFProtocol.wireTostring( reply );
            this.f_Ivtu_contacttype = XFProtocol.wireTostring( reply );
            this.f_Ivtu_country = XFProtocol.wireTostring( reply );
            this.f_Ivtu_plantid = XFProtocol.wireTostring( reply );
            // The last of the 25 reads, matching fieldAttributes[24].
            this.f_Rd148u_002 = XFProtocol.wireTostring( reply );
        }

        /// <summary>
        /// True once any setter has stored a value that differs from the old one or replaced a
        /// null. Nothing in this class sets it back to false, so it reports whether a setter
        /// changed the record since construction or Clone.
        /// </summary>
        public bool Changed
        {
          get
          {
              return m_changed;
          }
        }

        /// <summary>
        /// Written only by the setters; Clone does not copy it and wireToStruct leaves it alone.
        /// </summary>
        private bool m_changed = false;



    }
}
