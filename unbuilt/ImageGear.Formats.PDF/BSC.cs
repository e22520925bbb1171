namespace ImageGear.Formats.PDF
{
    #region BSC
    /// <summary>
    /// Code system range
    /// </summary>/
    class BSC
    {
        #region private
        byte[] _start;
        byte[] _end;
        #endregion


        /// <summary>
        /// Constructs a CodeSystemRange object
        /// </summary>/
        public BSC()
        {
        }

        /// <summary>
        /// Gets the begining of the code range in bytes. [in]
        /// </summary>
        public byte[] Start
        {
            get { return _start; }
            set { _start = value; }
        }
        /// <summary>
        /// Gets the end of the code range in bytes. [in]
        /// </summary>
        public byte[] End
        {
            get { return _end; }
            set { _end = value; }
        }

        /// <summary>
        /// Checks whether the given range is matched by the code range.
        /// </summary>
        /// <param name="data">data to check</param>
        /// <param name="offset">offset</param>
        /// <param name="num_bytes">number of bytes</param>
        /// <returns>true or false</returns>
        public bool IsMatched(byte[] data, int offset, int num_bytes)
        {
            // Codes are compared byte by byte, with leading bytes first. Lengths outside
            // Start.Length..End.Length never match.
            if (num_bytes < Start.Length || num_bytes > End.Length)
            {
                return false;
            }

            // Each byte is checked against its bound on its own rather than lexicographically; for
            // example, the range 00 80..FF 9F rejects 10 A0 because A0 > 9F.
            if (End.Length == num_bytes)
            {
                for (int i = 0; i < End.Length; i++)
                {
                    int e = End[i] & 0xff;
                    int d = data[offset + i] & 0xff;
                    if (e < d)
                    {
                        return false;
                    }
                }
            }

            if (Start.Length == num_bytes)
            {
                for (int i = 0; i < Start.Length; i++)
                {
                    int s = Start[i] & 0xff;
                    int d = data[offset + i] & 0xff;
                    if (s > d)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
    #endregion BSC
}
