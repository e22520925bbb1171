namespace ImageGear.Formats.PDF
{
    #region CSC
    /// <summary>
    /// CID range
    /// </summary>/
    class CSC
    {
        #region private
        char _startingCharacter;
        char _endingCharacter;
        int _cid;
        #endregion

        /// <summary>
        /// Constructs a CIDRange object
        /// </summary>/
        public CSC(char startingCharacter, char endingCharacter, int cid)
        {
            _startingCharacter = startingCharacter;
            _endingCharacter = endingCharacter;
            _cid = cid;
        }

        /// <summary>
        /// Returns the CID for the given character, or -1 if it is out of range
        /// </summary>
        /// <param name="character"></param>
        /// <returns></returns>
        public int GetUnicode(char character)
        {
            if ((_startingCharacter <= character) && (character <= _endingCharacter))
            {
                // For example, the range 'a'..'z' starting at cid 100 maps 'c' to 102.
                return _cid + (character - _startingCharacter);
            }
            return -1;
        }

        /// <summary>
        /// Reverse mapping function (From CID to Unicode)
        /// </summary>
        /// <param name="cidCode"></param>
        /// <returns></returns>
        public int GetChar(int cidCode)
        {
            // The inverse of GetUnicode: cid 102 in the same range returns 'c'; out-of-range
            // values give -1.
            if ((_cid <= cidCode) && (cidCode <= (_cid + _endingCharacter - _startingCharacter)))
            {
                return _startingCharacter + (cidCode - _cid);
            }
            return -1;
        }
    }
    #endregion CSC
}
