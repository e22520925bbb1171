/*
 * Decodes base-85 text into bytes. Digits from '!' to 'u' are read in groups of five, each digit
 * worth its code minus 33 times a power of 85. Each full group becomes four big-endian bytes
 * through WriteGroup. A 'z' at a group boundary stands for four zero bytes, whitespace is skipped,
 * and '~' must be followed by '>'. A final partial group is padded with the top digit value 84 and
 * shortened by the number of missing digits.
 */
using System;
using System.IO;
namespace A
{
    internal static class YTC
    {
        const char FirstDigit = '!';
        
        const char LastDigit = 'u';

        /// <summary>
        /// Powers 85^4 down to 85^0, indexed by the digit's position within its group.
        /// </summary>
        private static readonly uint[] PowersOf85 = new uint[] {52200625, 614125, 7225, 85, 1};

        /// <summary>
        /// Decode base 85 encoded string to byte array.
        /// </summary>
        public static byte[] D(string encoded)
        {
            if (encoded == null)
            {
                throw new ArgumentNullException(BVC.B(28947));
            }
            // The capacity is only an estimate of four bytes per five characters.
            using (MemoryStream output = new MemoryStream(encoded.Length * 4 / 5))
            {
                int count = 0;
                uint value = 0;
                bool expectEnd = false;
                string text = encoded;
                for (int index = 0; index < text.Length; index++)
                {
                    char ch = text[index];
                    if (expectEnd)
                    {
                        if (ch != '>')
                        {
                            throw new FormatException(BVC.B(28962));
                        }
                        expectEnd = false;
                    }
                    else
                    {
                        // A 'z' counts only between groups. After a partial group it falls to the
                        // checks below and, being above 'u', throws FormatException.
                        if (ch == 'z' && count == 0)
                        {
                            WriteGroup(output, value, 0);
                        }
                        else
                        {
                            if (ch >= '!' && ch <= 'u')
                            {
                                try
                                {
                                    // The value is accumulated in checked arithmetic so that a
                                    // group beyond the 32-bit range becomes a FormatException. For
                                    // example, five 'u' digits give 84 × 52822061 = 4437053124,
                                    // which overflows.
                                    value = checked(value + (uint)(unchecked((long)(ulong)PowersOf85[count]) * (ch - 33)));
                                }
                                catch (OverflowException ex)
                                {
                                    throw new FormatException(BVC.B(29033), ex);
                                }
                                count++;
                                if (count == 5)
                                {
                                    WriteGroup(output, value, 0);
                                    count = 0;
                                    value = 0;
                                }
                            }
                            else
                            {
                                if (!IsWhitespace(ch))
                                {
                                    // Use of '~' means EOF
                                    if(ch == '~')
                                    {
                                        // Characters after the closing '>' are still decoded.
                                        expectEnd = true;
                                    }
                                    else { 
                                        throw new FormatException(BVC.B(28962));
                                    }
                                }
                            }
                        }
                    }
                }
                // A single trailing digit cannot yield a whole byte.
                if (count == 1)
                {
                    throw new FormatException(BVC.B(29195));
                }
                // With three digits left over, the last two positions are padded with 84 and two
                // bytes are written; in general, n leftover digits give n - 1 bytes.
                if (count > 1)
                {
                    for (int k = count; k < 5; k++)
                    {
                        try
                        {
                            value = checked(value + 84u * PowersOf85[k]);
                        }
                        catch (OverflowException ex)
                        {
                            throw new FormatException(BVC.B(29033), ex);
                        }
                    }
                    WriteGroup(output, value, 5 - count);
                }
                return output.ToArray();
            }
        }
        
        /// <summary>
        /// NUL, tab, line feed, form feed, carriage return and space count as whitespace and are
        /// skipped.
        /// </summary>
        private static bool IsWhitespace(char ch)
        {
            switch (ch)
            {
                case '\0':
                case '\t':
                case '\n':
                case '\f':
                case '\r':
                case ' ':
                    return true;
            }
            return false;
        }
        
        /// <summary>
        /// Writes the high byte first. missing drops that many low bytes, so missing 0 writes all
        /// four.
        /// </summary>
        private static void WriteGroup(Stream stream, uint value, int missing)
        {
            stream.WriteByte((byte)(value >> 24));
            if (missing == 3)
            {
                return;
            }
            stream.WriteByte((byte)(value >> 16 & 255u));
            if (missing == 2)
            {
                return;
            }
            stream.WriteByte((byte)(value >> 8 & 255u));
            if (missing == 1)
            {
                return;
            }
            stream.WriteByte((byte)(value & 255u));
        }
    }
}
