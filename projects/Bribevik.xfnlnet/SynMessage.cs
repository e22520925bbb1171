/*
 * Builds and parses byte packets over a growable byte buffer. Writers append at m_bytPos, growing
 * the buffer in 4096-byte steps through reSizeBytAry and storing four-byte integers lowest byte
 * first; prefixLength then puts the total length in front. Readers consume from m_offset up to
 * m_bytPos, as fixed-width little-endian integers through peekLongBase, as delimiter-terminated
 * text or decimal numbers, or as length-bounded strings and bytes. Text is converted with one
 * Encoding that all instances share, chosen once from the configured name.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace Bribevik.xfnlnet
{
    public class SynMessage
    {
        /// <summary>
        /// Growth step for the buffer: the initial size, and the multiple that reSizeBytAry rounds
        /// every new capacity up to.
        /// </summary>
        private const int ALLOCSIZE = 4096;

        /// <summary>
        /// Read cursor: the index of the next byte the read, peek and skip methods look at. It
        /// starts at 0 and is public, so callers can reposition it.
        /// </summary>
        public int m_offset;
        /// <summary>
        /// Backing buffer. Its length is the capacity, and only the bytes before m_bytPos hold
        /// message data.
        /// </summary>
        private byte[] m_bytAry;
        /// <summary>
        /// Write end: the count of valid bytes and the index where the next append lands. Reads
        /// stop here, and length() returns it.
        /// </summary>
        private int m_bytPos;

        /// <summary>
        /// Encoding shared by every instance for all string conversions, set once by the static
        /// constructor.
        /// </summary>
        private static Encoding enc;

        /// <summary>
        /// Resolves the configured encoding name. If the lookup fails, the error is logged and the
        /// default name is looked up, but only when it differs from the name that just failed.
        /// </summary>
        static SynMessage()
        {
            string encoding = null;

            try
            {
                encoding = XFConfig.encoding;
                enc = Encoding.GetEncoding(encoding);
            }
            catch (Exception e)
            {
                XFError.writeToEventLog(e, "; Configuration setting 'encoding' set to " + encoding + ". Defaulting encoding to " + XFConfig.defaultEncoding);
                if (encoding != XFConfig.defaultEncoding)
                {
                    enc = Encoding.GetEncoding(XFConfig.defaultEncoding);
                }
            }
        }

        public SynMessage()
        {
            m_bytAry = new byte[ALLOCSIZE];
            m_bytPos = 0;
        }

        /// <summary>
        /// Wraps a received buffer by reference rather than copying it. count marks how many bytes
        /// are valid, and reading starts at offset 0.
        /// </summary>
        public SynMessage(byte[] byteArray, int count)
        {
            m_bytAry = byteArray;
            m_bytPos = count;
        }

        /// <summary>
        /// Appends num as four bytes, lowest byte first, so 0x01020304 is written as 04 03 02 01.
        /// Negative values keep their two's-complement bytes.
        /// </summary>
        public void apLong(int num)
        {
            char ch;
            int needbytes = 4 + m_bytPos;
            if (needbytes > m_bytAry.Length)
            {
                reSizeBytAry(needbytes);
            }

            for (int i = 0; i < 4; i++)
            {
                ch = (char)((num >> (i*8)) & 0x0ff);
                m_bytAry[m_bytPos + i] = (byte)ch;
            }

            m_bytPos += 4;
        }

        /// <summary>
        /// Appends the decimal text of num, reserving and advancing one byte per character; -42,
        /// for example, takes three.
        /// </summary>
        public void apLongAsString(int num)
        {
            string snum = num.ToString();
            char[] cAry = snum.ToCharArray();

            int needbytes = cAry.Length + m_bytPos;
            if (needbytes > m_bytAry.Length)
            {
                reSizeBytAry(needbytes);
            }

            enc.GetBytes(cAry, 0, cAry.Length, m_bytAry, m_bytPos);
            m_bytPos += cAry.Length;
        }

        /// <summary>
        /// Reserves the number of bytes the configured encoding produces for the text, and
        /// advances m_bytPos by the bytes actually written.
        /// </summary>
        public void append(string str)
        {
            char[] cAry = str.ToCharArray();

            int needbytes = enc.GetByteCount(cAry) + m_bytPos;
            if (needbytes > m_bytAry.Length)
            {
                reSizeBytAry(needbytes);
            }

            m_bytPos += enc.GetBytes(cAry, 0, cAry.Length, m_bytAry, m_bytPos);
        }

        /// <summary>
        /// Copies the first count bytes of byteArray. Room is reserved for the whole array even
        /// when count is smaller.
        /// </summary>
        public void append(byte[] byteArray, int count)
        {
            int needbytes = byteArray.Length + m_bytPos;
            if (needbytes > m_bytAry.Length)
            {
                reSizeBytAry(needbytes);
            }

            Array.Copy(byteArray, 0, m_bytAry, m_bytPos, count);
            m_bytPos += count;
        }

        /// <summary>
        /// Returns a new array holding only the written bytes, so spare capacity is left out and
        /// later appends do not change it.
        /// </summary>
        public byte[] getBytes()
        {
            byte[] newArray = new byte[m_bytPos];
            Array.Copy(m_bytAry, newArray, m_bytPos);

            return newArray;
        }

        /// <summary>
        /// Prepends a four-byte little-endian header holding the total length, including the header
        /// itself, so a 10-byte body gets 14. The body moves into a new buffer four bytes larger,
        /// so no resize is needed.
        /// </summary>
        public void prefixLength()
        {
            int newsize = m_bytPos + 4;
            int tmpalloc = m_bytAry.Length + 4;
            int save_bytpos = m_bytPos;

            byte[] newArray = new byte[tmpalloc];
            byte[] tmpArray = m_bytAry;
        
            m_bytAry = newArray;
            m_bytPos = 0;

            // apLong writes at m_bytPos, which was just reset to 0, so the header lands at the
            // start of the new buffer.
            apLong(newsize);

            Array.Copy(tmpArray, 0, m_bytAry, m_bytPos, save_bytpos);
            m_bytPos += save_bytpos;
        }

        /// <summary>
        /// Rewrites the first four bytes of the buffer, normally the header from prefixLength. It
        /// reads them as an integer, replaces the byte that BitConverter puts at index 3 with 0x80
        /// (the high byte on a little-endian host), and writes the value back at position 0.
        /// </summary>
        public void setHighEndBitForSSLslave()
        {
            //save these off, so no side-affects
            int bytPos = m_bytPos;
            int offset = m_offset;
            
            m_offset = 0;
            m_bytPos = 0;

            // peekLongBase and apLong work from m_offset and m_bytPos. Both were zeroed above and
            // are restored below, so the message's cursors end up unchanged.
            int x = peekLongBase(4);
            byte[] b = BitConverter.GetBytes (x);
            b[3] = Convert.ToByte(0x80);
            x = BitConverter.ToInt32(b,0);
            apLong(x);

            m_bytPos = bytPos;
            m_offset = offset;

        }

        public int length()
        {
            return m_bytPos;
        }

        public char readChar()
        {
            char ch = (char)peekLongBase(1);
            m_offset += 1;

            return ch;
        }

        /// <summary>
        /// Reads a four-byte little-endian integer at m_offset and moves past it. peekLongBase sets
        /// the byte order and the bounds check.
        /// </summary>
        public int readLong()
        {
            int num = peekLongBase(4);
            m_offset += 4;

            return num;
        }
    
        /// <summary>
        /// Reads length bytes as text and parses them as a decimal integer, where a length of 0
        /// takes the rest of the message. Empty text gives 0, and non-numeric text makes int.Parse
        /// throw.
        /// </summary>
        public int readLongLength(int length)
        {
            int num;
            string numString = readStringLength(length);
            if (numString.Length > 0)
            {
                num = int.Parse(numString);
            }
            else
            {
                num = 0;
            }
            return num;
        }
		/// <summary>
		/// Parses decimal digits up to delim and moves m_offset past the delimiter. Each byte
		/// counts as its value minus '0', so "123|" builds 1, 12, 123. If no delimiter lies before
		/// m_bytPos, it throws with up to ten bytes from m_offset as detail.
		/// </summary>
		public int readLong(char delim)
		{
			byte bDelim = (byte)delim;
			int location =  Array.IndexOf(m_bytAry, bDelim, m_offset, m_bytPos - m_offset);
			if (-1 != location)
			{
				int len = location - m_offset;
				int num = 0;
				for (int i = 0; i < len; i++)
				{
					num = 10 * num + (m_bytAry[m_offset + i] - 48);
				}
				m_offset = location + 1;
				return num;
			}
			else
			{
				string msg = "delimiter " + delim + " not found in packet";
				XFSystemException xe = new XFSystemException(msg, "SynMessage::readString");
				string detail = "";
				// putting in 10 is way overboard, but don't know what a good default is
				for (int x = m_offset; x < m_offset + 10 && x < m_bytPos; x++)
				{
					detail += (char)m_bytAry[x];
				}
				xe.detail = detail;
				throw xe;
			}
		}
        public short readShort()
        {
            short num = (short)peekLongBase(2);
            m_offset += 2;

            return num;
        }

        /// <summary>
        /// Decodes the bytes from m_offset up to delim with the shared encoding, leaving the
        /// delimiter out but stepping past it; an empty field gives an empty string. A missing
        /// delimiter throws with up to ten bytes of context.
        /// </summary>
        public string readString(char delim)
        {
            byte bDelim = (byte)delim;
            int location = Array.IndexOf(m_bytAry, bDelim, m_offset, m_bytPos - m_offset);
            if (-1 != location)
            {
                int len = location - m_offset;
                string str = enc.GetString(m_bytAry, m_offset, len);
                m_offset = location + 1;
                return str;
            }
            else
            {
                string msg = "delimiter " + delim + " not found in packet";
                XFSystemException xe = new XFSystemException(msg, "SynMessage::readString");
                string detail = "";
                // putting in 10 is way overboard, but don't know what a good default is
                for (int i = m_offset; i < m_offset + 10 && i < m_bytPos; i++)
                {
                    detail += (char)m_bytAry[i];
                }
                xe.detail = detail;
                throw xe;
            }
        }

        /// <summary>
        /// Decodes up to length bytes, clamped to what remains before m_bytPos, and 0 means all the
        /// rest. With m_bytPos 10 and m_offset 6, length 8 yields 4 bytes.
        /// </summary>
        public string readStringLength(int length)
        {
            int len = 0;

            if (0 != length)
            {
                if (m_bytPos < m_offset + length)
                {
                    len = m_bytPos - m_offset;
                }
                else
                {
                    len = length;
                }
            }
            else 
            {
                 len = m_bytPos - m_offset;
            }

            string str = enc.GetString(m_bytAry, m_offset, len);
            m_offset += len;
            return str;
        }

		/// <summary>
		/// Unlike peekByteArrayLength, a length of 0 or less returns an empty array and leaves
		/// m_offset in place. Otherwise the clamped bytes are returned and skipped.
		/// </summary>
		public byte[] readByteArrayLength(int length)
		{
            byte[] bAry;

            if (length <= 0)
            {
                bAry = new byte[0];
                return bAry;
            }

            bAry = peekByteArrayLength(length);

			m_offset += bAry.Length;
			return bAry;
		}

        /// <summary>
        /// Reads bytes 0 to 3 as a little-endian integer regardless of m_offset, so it gives the
        /// header written by prefixLength.
        /// </summary>
        public int peekLength()
        {
            int num = 0;

            const int len = 4;
            for (int i = 0; i < len; i++)
            {
                char ch = (char)m_bytAry[len - i - 1];
                if (ch != 0)
                {
                    num = (num << 8) | (0x00ff & ch);
                }
                else
                {
                    num = num << 8;
                }
            }
            return num;
        }
        
        public bool isNext2(byte b1, byte b2)
        {
            bool yesno;
            yesno = m_bytAry[m_offset] == b1 && m_bytAry[m_offset+1] == b2;

            return yesno;
        }

        /// <summary>
        /// Copies bytes from m_offset without advancing, clamped as in readStringLength, so 0 means
        /// all remaining bytes.
        /// </summary>
        public byte[] peekByteArrayLength(int length)
        {
            int len = 0;
            if (0 != length)
            {
                if (m_bytPos < m_offset + length)
                {
                    len = m_bytPos - m_offset;
                }
                else
                {
                    len = length;

                }
            }
            else
            {
                len = m_bytPos - m_offset;
            }
            byte[] bAry = new byte[len];
            Array.Copy(m_bytAry, m_offset, bAry, 0, len);

            return bAry;
        }

        /// <summary>
        /// Builds length bytes from m_offset into a little-endian integer by walking from the last
        /// byte down and shifting left 8 bits each step, so 04 03 02 01 gives 0x01020304. The
        /// bounds check compares against the buffer's capacity and throws with the offset, length
        /// and capacity as detail.
        /// </summary>
        private int peekLongBase(int length)
        {
            int num = 0;

            // sanity check the length
            int lastByte = (m_offset + length) - 1;
            if (lastByte > (m_bytAry.Length - 1))
            {
                XFSystemException xe = new XFSystemException("past end of packet", "SynMessage:peekLongBase");
                xe.detail = "offset=" + m_offset + " length=" + length + " msg_length=" + m_bytAry.Length;
                throw xe;
            }

            for (int i = 0; i < length; i++)
            {
                char ch = (char)m_bytAry[m_offset + (length - i) - 1];
                if (ch != 0)
                {
                    num = (num << 8) | (0x00ff & ch);
                }
                else
                {
                    num = num << 8;
                }
            }
            return num;
        }

        /// <summary>
        /// Moves m_offset just past the next delim at or after it. If none lies before m_bytPos, it
        /// throws with up to ten bytes of context.
        /// </summary>
        public void skipDelim(char delim)
        {
            byte bDelim = (byte)delim;
            int location = Array.IndexOf(m_bytAry, bDelim, m_offset, m_bytPos - m_offset);
            if (-1 != location)
            {
                m_offset = location + 1;
            }
            else
            {
                string msg = "delimiter " + delim + " not found in packet";
                XFSystemException xe = new XFSystemException(msg, "SynMessage::skipString");
                string detail = "";
                // putting in 10 is way overboard, but don't know what a good default is
                for (int i = m_offset; i < m_offset + 10 && i < m_bytPos; i++)
                {
                    detail += (char)m_bytAry[i];
                }
                xe.detail = detail;
                throw xe;
            }
        }

        /// <summary>
        /// Advances one byte and returns true only when the byte at m_offset equals the character's
        /// code; otherwise nothing moves.
        /// </summary>
        public Boolean skipif(char chToSkipOver)
        {
            if (m_bytAry[m_offset] == chToSkipOver)
            {
                m_offset++;
                return true;
            }

            return false;
        }

        public void reSizeBytAry(int count)
        {
            int tmpalloc = m_bytAry.Length;
            int save_bytpos = m_bytPos;

            // Rounds up to the next multiple of ALLOCSIZE strictly above count: 5000 gives 8192,
            // and exactly 4096 also gives 8192. All old bytes and m_bytPos are kept, and m_offset
            // is untouched.
            int rounded = (count/ALLOCSIZE + 1) * ALLOCSIZE;

            byte[] newArray = new byte[rounded];
            byte[] tmpArray = m_bytAry;

            Array.Copy(tmpArray, newArray, tmpalloc);

            m_bytPos = save_bytpos;
            m_bytAry = newArray;
        }
    }
}
