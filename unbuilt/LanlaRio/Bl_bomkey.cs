/*
 * Holds a two-field key, a 15-character item code and a sequence number, and converts it to and
 * from the XFProtocol wire form. structToWire encodes the fields in fieldAttributes order and
 * wireToStruct reads them back in that same order. The setters record any change in m_changed,
 * which the Changed property reports.
 */
using System;
using System.Text;
using System.Linq;
using Bribevik.xfnlnet;
using Bribevik.xfnlnet.xfDataSet;


namespace LanlaRio
{
    [Serializable]
    [XFAttr(size = 20)]
    public class Bl_bomkey
       :IStructWire
    {

        /// <summary>
        /// xf-file field attributes
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = 
            new XFAttr[]
            {
                // itemno
                new XFAttr(XFAttr.xftype.ALPHA,  15),
                // seqnum
                new XFAttr(XFAttr.xftype.DECIMAL,  5),
            };

        #region Field accessors

        /// <summary>
        /// Accessor for itemno (ALPHA, 15)
        /// </summary>
        public string Itemno    
        {
            get { return f_Itemno; }
            // Marks the key changed when the stored value is null or differs by ordinal,
            // case-sensitive comparison; assigning identical text leaves the flag as it was.
            // Nothing in this class sets the flag back to false.
            set { 
                if (f_Itemno == null) 
                {
                    m_changed = true;
                }
                else if (!f_Itemno.Equals(value)) 
                {
                    m_changed = true;
                }
                    f_Itemno = value; 
            }
        }

        /// <summary>
        /// Accessor for seqnum (DECIMAL, 5)
        /// </summary>
        public int Seqnum    
        {
            get { return f_Seqnum; }
            set { 
                if (f_Seqnum != value) 
                {
                    m_changed = true;
                }
                    f_Seqnum = value; 
            }
        }
        #endregion


        #region field variable definitions

        /// <summary>
        /// itemno
        /// </summary>
        private string f_Itemno = ""; //(ALPHA, 15)

        /// <summary>
        /// seqnum
        /// </summary>
        private int f_Seqnum;       //(DECIMAL, 5)
        #endregion

        public Bl_bomkey Clone()
        {
            Bl_bomkey ret_val = new Bl_bomkey();
            ret_val.f_Itemno = f_Itemno;
            ret_val.f_Seqnum = f_Seqnum;
            return ret_val;
        }

        /// <summary>
        /// Compares Itemno and then Seqnum, and returns false at the first difference, so "AB" and
        /// "AB " are unequal. This instance's Itemno and str must both be non-null, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public bool Equals(Bl_bomkey str)
        {
            bool ret_val = true;

            if (!Itemno.Equals(str.Itemno))
            {
                ret_val = false;
                return ret_val;
            }

            if (Seqnum != str.Seqnum)
            {
                ret_val = false;
                return ret_val;
            }

            return ret_val;
        }

        public string structToWire()
        {
            StringBuilder ret_val = new StringBuilder();
            // The 2 is the number of entries in fieldAttributes, and 20 is their total width, 15
            // plus 5, which matches the XFAttr size on the class.
            ret_val.Append("ST[2]20%");

            StringBuilder sts = new StringBuilder();
            sts.Append(XFProtocol.fieldToWire(f_Itemno, fieldAttributes[0]));
            sts.Append(XFProtocol.fieldToWire(f_Seqnum, fieldAttributes[1]));
            sts.Append("^");

            // The number before # counts the characters of the encoded body, closing caret
            // included, so a 12-character body yields "ST[2]20%12#", then the body, then ";".
            ret_val.Append(sts.Length + "#" + sts.ToString() + ";");
            return ret_val.ToString();
        }

        public void wireToStruct(SynMessage reply)
        {
            f_Itemno = XFProtocol.wireTostring(reply);
            f_Seqnum = XFProtocol.wireToint(reply);
        }

        /// <summary>
        /// Determine if the structure has changed
        /// </summary>
        public bool Changed
        {
            get
            {
                return m_changed;
            }
        }

        private bool m_changed;

    }
}
