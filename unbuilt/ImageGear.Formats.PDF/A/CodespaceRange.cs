/*
 * Holds the start and end byte sequences of one codespace range and tests whether a code of a
 * given length falls inside it.
 */
namespace A
{
    class CodespaceRange
    {
        private byte[] _myStart;
        private byte[] _myEnd;

        public CodespaceRange()
        {
        }

        public byte[] Start
        {
            get { return this._myStart; }
            set { this._myStart = value; }
        }

        public byte[] End
        {
            get { return this._myEnd; }
            set { this._myEnd = value; }
        }

        public bool Matches(byte[] code, int start, int n)
        {
            // A length strictly between the bounds' lengths passes; a length equal to a bound's is
            // compared byte by byte, each byte no greater than End's and no less than Start's.
            // Example: Start {0x00,0x00}, End {0x80,0xFF} rejects {0x81,0x00}.
            if (n < Start.Length || n > End.Length) return false;
            
            if (End.Length == n)
            {
                for (int i = 0; i < End.Length; i++)
                {
                    int endByte = End[i] & 0xFF;
                    int codeByte = code[start + i] & 0xFF;
                    if (endByte < codeByte) return false;
                }
            }
            
            if (Start.Length == n)
            {
                for (int i = 0; i < Start.Length; i++)
                {
                    int startByte = Start[i] & 0xFF;
                    int codeByte = code[start + i] & 0xFF;
                    if (startByte > codeByte) return false;
                }
            }
            return true;
        }
    }
}
