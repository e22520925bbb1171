using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ImageGear.Formats.PDF
{
    #region DSC
	// CMap intrface --> BSC, CSC, DSC
    /// <summary>
    /// Character map to correspond between unicode, CID subclass, and code point
    /// </summary>/
    class DSC
    {
        #region private
        int _WMode;
        string _name;
        string _version;
        int _type;
        string _registry;
        string _ordering;
        int _supplement;
        bool _identity;

        List<BSC> _codeSpaceRanges = new List<BSC>();
        IDictionary<int, string> _singleByteMappings = new Dictionary<int, string>();
        IDictionary<int, string> _doubleByteMappings = new Dictionary<int, string>();

        IDictionary<int, string> _cidSingleByteMappings = new Dictionary<int, string>();
        IDictionary<string, int> _reversedCidDoubleByteMappings = new Dictionary<string, int>();

        List<CSC> _cidRanges = new List<CSC>();

        /// <summary>
        /// This string is compared against mapped values in AddMapping(byte[], string) to record
        /// which code maps to it in _space.
        /// </summary>
        static string KB_STRING = FTC.B(2558);

        int _space = -1;
        #endregion


        /// <summary>
        /// Constructs a CMap object, with identity set to false by default.
        /// </summary>
        public DSC()
        {
            IsIdentity = false;
        }

        /// <summary>
        /// Constructs a cmap object
        /// </summary>
        /// <param name="name">Name of this CMap</param>
        public DSC(string name)
        {
            // Only the one name matched here gives an identity map; any other name leaves
            // IsIdentity false.
            if (name == FTC.B(262))
            {
                IsIdentity = true;
            }
        }


        /// <summary>
        /// Represents the WMode property. [in][out]
        /// </summary>
        public int WMode
        {
            get { return _WMode; }
            set { _WMode = value; }
        }

        /// <summary>
        /// Represents the Name property. [in][out]
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Represents the Version property. [in][out]
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Represents the Type property. [in][out]
        /// </summary>
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Represents the Registry property. [in][out]
        /// </summary>
        public string Registry
        {
            get { return _registry; }
            set { _registry = value; }
        }

        /// <summary>
        /// Represents Ordering property. [in][out]
        /// </summary>
        public string Ordering
        {
            get { return _ordering; }
            set { _ordering = value; }
        }

        /// <summary>
        /// Represents the Supplement property. [in][out]
        /// </summary>
        public int Supplement
        {
            get { return _supplement; }
            set { _supplement = value; }
        }

        /// <summary>
        /// Represents the IsIdentity property. [in][out]
        /// </summary>
        public bool IsIdentity
        {
            get { return _identity; }
            set { _identity = value; }
        }

        /// <summary>
        /// Translate given bytes into unicode string
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="offset">offset</param>
        /// <param name="length">length of packages</param>
        /// <returns></returns>
        public string LookupString(byte[] data, int offset, int length)
        {
            return LookupString(LookupPackage(data, offset, length), length);
        }

        /// <summary>
        /// Translate package into unicode string
        /// </summary>
        /// <param name="package">package</param>
        /// <param name="length">length of package</param>
        /// <returns></returns>
        public string LookupString(int package, int length)
        {
            string result = null;
            if (IsIdentity)
            {
                // In identity mode the code itself is the character, so codes above 0xFFFF are
                // truncated by the char cast.
                result = new string((char)package, 1);
            }
            else if (length == 1)
            {
                // The dictionary indexer throws KeyNotFoundException for unmapped codes, and
                // lengths other than 1 or 2 return null.
                result = _singleByteMappings[package];
            }
            else if (length == 2)
            {
                result = _doubleByteMappings[package];
            }
            return result;
        }

        /// <summary>
        /// Lookup CID type from a package
        /// </summary>
        /// <param name="package">package</param>
        /// <returns></returns>
        public string LookupCIDType(int package)
        {
            if (_cidSingleByteMappings.ContainsKey(package))
            {
                return _cidSingleByteMappings[package];
            }
            else
            {
                string result = null;
                foreach (CSC cidRange in _cidRanges)
                {
                    int c = cidRange.GetChar(package);
                    if (c != -1)
                    {
                        result = Char.ToString((char)c);
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Translate bytes into CID
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="offset">offset</param>
        /// <param name="length">length of packages</param>
        /// <returns></returns>
        public int ExtractCID(byte[] data, int offset, int length)
        {
            if (MatchSpace(data, offset, length))
            {
                int p = LookupPackage(data, offset, length);
                StringBuilder buf = new StringBuilder();
                // The code is cast to a one-char string so it can be used as a key for lookups in
                // the reverse cidchar map.
                buf.Append((char)p);
                if (_reversedCidDoubleByteMappings.ContainsKey(buf.ToString()))
                {
                    return _reversedCidDoubleByteMappings[buf.ToString()];
                }
                else
                {
                    foreach (CSC range in _cidRanges)
                    {
                        int result = range.GetUnicode((char)p);
                        if (result != -1)
                        {
                            return result;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Look up the unicode value for the given package/CID
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="offset">offset</param>
        /// <param name="length">length of packages</param>
        /// <returns></returns>
        private int LookupPackage(byte[] data, int offset, int length)
        {
            int package = 0;
            for (int i = 0; i < length; i++)
            {
                package <<= 8;
                package |= (data[offset + i] + 256) % 256;
            }
            return package;
        }

        /// <summary>
        /// Adding a bfchar mapping to the cmap
        /// </summary>
        /// <param name="code">code</param>
        /// <param name="value">Unicode value this code maps to</param>
        public void AddMapping(byte[] code, string value)
        {
            int length = code.Length;
            int package = LookupPackage(code, 0, length);
            // When the same value appears in several mappings, the last code added for it is the
            // one kept in _space.
            if (KB_STRING.Equals(value))
            {
                _space = package;
            }
            if (length == 1)
            {
                // Adding a duplicate code throws ArgumentException from Dictionary.Add.
                _singleByteMappings.Add(package, value);
                return;
            }
            if (length == 2)
            {
                _doubleByteMappings.Add(package, value);
                return;
            }
            throw new IOException(FTC.B(29408) + code.Length);
        }

        /// <summary>
        /// Adding a cidchar mapping to the cmap
        /// </summary>
        /// <param name="code">code</param>
        /// <param name="codeType">CID value this code maps to</param>
        public void AddMapping(int code, string codeType)
        {
            _cidSingleByteMappings.Add(code, codeType);
            // Both directions must be unique; a repeated code or a repeated value throws, and that
            // can leave only the forward entry added.
            _reversedCidDoubleByteMappings.Add(codeType, code);
        }

        /// <summary>
        /// adds a CID mapping range
        /// </summary>
        public void AddMapping(char startingCharacter, char endingCharacter, int cid)
        {
            _cidRanges.Add(new CSC(startingCharacter, endingCharacter, cid));
        }

        /// <summary>
        /// adds a codespace range
        /// </summary>
        public void AddCodeSpaceRange(BSC range)
        {
            _codeSpaceRanges.Add(range);
        }

        /// <summary>
        /// Uses another Cmap to fill out codespaces and mappings
        /// </summary>
        public void UseCmap(DSC cmap)
        {
            // Only codespaces and bfchar mappings are copied; cid mappings and ranges are not.
            // Codes already present throw on Add.
            _codeSpaceRanges.AddRange(cmap._codeSpaceRanges);
            foreach (int code in cmap._singleByteMappings.Keys)
            {
                _singleByteMappings.Add(code, cmap._singleByteMappings[code]);
            }
            foreach (int code in cmap._doubleByteMappings.Keys)
            {
                _doubleByteMappings.Add(code, cmap._doubleByteMappings[code]);
            }
        }

        /// <summary>
        /// Check whether the data is within current space range
        /// </summary>
        /// <param name="data">data</param>
        /// <returns>true if the data is within current space range</returns>
        public bool MatchSpace(byte[] data)
        {
            return MatchSpace(data, 0, data.Length);
        }

        /// <summary>
        /// Check whether the data is within current space range
        /// </summary>
        /// <param name="data">byte array containing data</param>
        /// <param name="offset">offset</param>
        /// <param name="length">length</param>
        /// <returns>true if the data is within current space range</returns>
        public bool MatchSpace(byte[] data, int offset, int length)
        {
            foreach (BSC range in _codeSpaceRanges)
            {
                // Null ranges are skipped. An empty list matches nothing, so ExtractCID then
                // returns -1.
                if ((range != null) && (range.IsMatched(data, offset, length)))
                {
                    return true;
                }
            }
            return false;
        }
    }
    #endregion
}
