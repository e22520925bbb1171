/*
 * Maps byte codes to Unicode strings, to CIDs and to names, and back, using tables that callers
 * fill before querying. Callers fill the tables through the Add overloads and AddMatch. ToCid
 * first checks the bytes against the codespace ranges from AddMatch, then looks in the named
 * table, then in the CID ranges. ToUnicode reads the one- or two-byte table chosen by code length,
 * unless the map is an identity map. Every byte-based method turns its bytes into an integer
 * through ToIntData, and Add(CMap) merges another map's codespace ranges and one- and two-byte
 * tables into this one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using A;
using ImageGear.Formats.PDF.Signatures;

namespace A
{
    class CMap
    {
        private int _myWMode;
        private string _myName;
        private string _myVersion;
        private int _myType;
        private string _myRegistry;
        private string _myOrdering;
        private int _mySupplement;
        private bool _myIsIdentity;

        /// <summary>
        /// Codespace ranges added by AddMatch; Matches tests input against them, and with none
        /// added every code fails to match.
        /// </summary>
        private List<CodespaceRange> _myCidSingleTable = new List<CodespaceRange>();
        /// <summary>
        /// Two-byte codes, as big-endian integers, mapped to strings by Add(byte[], string) and
        /// read by ToUnicode when length is 2.
        /// </summary>
        private Dictionary<int, string> _myTwoBytesTable = new Dictionary<int, string>();
        /// <summary>
        /// The one-byte counterpart, read when length is 1.
        /// </summary>
        private Dictionary<int, string> _myOneByteTable = new Dictionary<int, string>();
        /// <summary>
        /// CID to name here and name to CID on the next line; Add(int, string) fills both together.
        /// </summary>
        private Dictionary<int, string> _myNamedSingleTable = new Dictionary<int, string>();
        private Dictionary<string, int> _myNamedTable = new Dictionary<string, int>();
        /// <summary>
        /// Ranges of consecutive characters mapped onto consecutive CIDs, searched in insertion
        /// order by ToName and ToCid after the named tables miss.
        /// </summary>
        private List<CidRange> _myCidRangeTable = new List<CidRange>();

        /// <summary>
        /// Set by Add(byte[], string) to the code whose destination equals s_sSinglePlace; stays -1
        /// until such an entry is added.
        /// </summary>
        private int _mySpace = -1;

        static string s_sSinglePlace = BVC.B(16772);
        public CMap()
        {
            IsIdentity = false;
        }

        public CMap(string name)
        {
            // IsIdentity becomes true only when name matches the fixed name compared here; any
            // other name leaves the default false.
            if (name == BVC.B(26825))
            {
                IsIdentity = true;
            }
        }

        public int WMode
        {
            get { return this._myWMode; }
            set { this._myWMode = value; }
        }

        public string Name
        {
            get { return _myName; }
            set { _myName = value; }
        }

        public string Version
        {
            get { return _myVersion; }
            set { _myVersion = value; }
        }

        public int Type
        {
            get { return _myType; }
            set { _myType = value; }
        }

        public string Registry
        {
            get { return _myRegistry; }
            set { _myRegistry = value; }
        }

        public string Ordering
        {
            get { return _myOrdering; }
            set { _myOrdering = value; }
        }

        public int Supplement
        {
            get { return _mySupplement; }
            set { _mySupplement = value; }
        }

        public bool IsIdentity
        {
            get { return _myIsIdentity; }
            set { _myIsIdentity = value; }
        }

        public string ToUnicode(byte[] code, int offset, int length)
        {
            // The byte count doubles as the table selector: the bytes are packed into one integer
            // and length picks the one- or two-byte table.
            return ToUnicode(ToIntData(code, offset, length), length);
        }

        public string ToUnicode(int cid, int length)
        {
            string result = null;

            if (IsIdentity)
            {
                // An identity map returns the code itself as one char; values above 0xFFFF lose
                // their upper bits in the cast.
                result = new string((char)cid, 1);
            }
            else if (length == 1)
            {
                // The indexer throws KeyNotFoundException for a code not in the table; a length
                // other than 1 or 2 falls through and returns null.
                result = _myOneByteTable[cid];
            }
            else if (length == 2)
            {
                result = _myTwoBytesTable[cid];
            }
            return result;
        }

        public string ToName(int cid)
        {
            // An explicit name for cid wins; otherwise the first CidRange containing cid turns it
            // back into a character, returned as a one-char string, and null when none does.
            // Example: range 0x20..0x7E starting at CID 1 maps cid 34 to 0x20 + 33 = 0x41.
            if (_myNamedSingleTable.ContainsKey(cid))
            {
                return _myNamedSingleTable[cid];
            }

            foreach (CidRange dtc in _myCidRangeTable)
            {
                int ch = dtc.ToChar(cid);
                if (ch != -1)
                {
                    return "" + (char)ch;
                }
            }

            return null;
        }

        public int ToCid(byte[] code, int offset, int length)
        {
            // Codes outside every codespace range return -1 without consulting any table.
            if (Matches(code, offset, length))
            {
                int c = ToIntData(code, offset, length);

                System.Text.StringBuilder key = new System.Text.StringBuilder();
                // The code value becomes a one-char key so it can be looked up among the names
                // added through Add(int, string).
                key.Append((char)c);
                if (_myNamedTable.ContainsKey(key.ToString()))
                {
                    return _myNamedTable[key.ToString()];
                }

                // First matching range wins. Example: range 0x20..0x7E with first CID 1 maps code
                // 0x41 to 1 + (0x41 - 0x20) = 34.
                foreach (CidRange dtc in _myCidRangeTable)
                {
                    int ch = dtc.ToCID((char)c);
                    if (ch != -1)
                    {
                        return ch;
                    }
                }

                return -1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Packs length bytes from offset big-endian into an int: {0x12, 0x34} gives 0x1234. Past
        /// four bytes, earlier bytes are shifted out of the 32-bit value.
        /// </summary>
        private int ToIntData(byte[] code, int offset, int length)
        {
            int i = 0;
            for (int j = 0; j < length; j++)
            {
                i <<= 8;

                i |= (code[offset + j] + 256) % 256;
            }

            return i;
        }

        public void Add(byte[] src, string dst)
        {
            int len = src.Length;
            int cid = ToIntData(src, 0, len);

            if (s_sSinglePlace.Equals(dst))
            {
                _mySpace = cid;
            }

            // Only one- and two-byte sources are accepted; Dictionary.Add throws ArgumentException
            // if the code is already present.
            if (len == 1)
            {
                _myOneByteTable.Add(cid, dst);
            }
            else if (len == 2)
            {
                _myTwoBytesTable.Add(cid, dst);
            }
            else
            {
                // Longer or empty sources throw IOException with the source length appended to the
                // message.
                throw new IOException(BVC.B(26732) + src.Length);
            }
        }

        public void Add(int cid, String name)
        {
            // A duplicate cid or name makes Dictionary.Add throw ArgumentException.
            _myNamedSingleTable.Add(cid, name);
            _myNamedTable.Add(name, cid);
        }

        public void Add(char cidFrom, char cidTo, int value)
        {
            _myCidRangeTable.Add(new CidRange(cidFrom, cidTo, value));
        }

        public void AddMatch(CodespaceRange ctc)
        {
            _myCidSingleTable.Add(ctc);
        }

        public void Add(CMap codemap)
        {
            // Copies only the other map's codespace ranges and one- and two-byte tables; its named
            // tables, ranges and identity flag are not merged. A key already present here throws
            // ArgumentException midway, leaving earlier entries copied.
            _myCidSingleTable.AddRange(codemap._myCidSingleTable);

            foreach (int key in codemap._myTwoBytesTable.Keys)
            {
                _myTwoBytesTable.Add(key, codemap._myTwoBytesTable[key]);
            }

            foreach (int key in codemap._myOneByteTable.Keys)
            {
                _myOneByteTable.Add(key, codemap._myOneByteTable[key]);
            }
        }

        public bool Matches(byte[] code)
        {
            return Matches(code, 0, code.Length);
        }

        public bool Matches(byte[] code, int offset, int length)
        {
            // Null entries are skipped; with no ranges the result is false.
            foreach (CodespaceRange c in _myCidSingleTable)
            {
                if (c != null && c.Matches(code, offset, length))
                {
                    return true;
                }
            }
            return false;
        }

    }

}
