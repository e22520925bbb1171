/*
 * Maps a contiguous character range onto consecutive CIDs, in both directions.
 */
namespace A
{
    class CidRange
    {
        private char _first;
        private char _last;
        private int _firstCID;

        public CidRange(char first, char last, int firstCID)
        {
            this._first = first;
            this._last = last;
            this._firstCID = firstCID;
        }

        public int ToCID(char ch)
        {
            if (_first <= ch && ch <= _last)
            {
                // Offset from the range start: range 'A'..'Z' at CID 100 maps 'C' to 102; ToChar
                // inverts this, and both return -1 outside.
                return _firstCID + (ch - _first);
            }

            return -1;
        }

        public int ToChar(int cid)
        {
            if (_firstCID <= cid && cid <= _firstCID + (_last - _first))
            {
                return _first + (cid - _firstCID);
            }

            return -1;
        }

    }
}
