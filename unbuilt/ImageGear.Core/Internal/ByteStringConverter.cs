/*
 * Converts strings to and from byte arrays using the platform default, UTF-16 and UTF-8 encodings,
 * parses integers from byte ranges, and clamps ints into unsigned ranges. GetTrimmedString,
 * ParseInt and ParseUInt all decode through GetDefaultString, so they share its default-encoding
 * behaviour.
 */
using System.Text;
namespace ImageGear.Core.Internal
{
    internal sealed class ByteStringConverter
    {
        private ByteStringConverter()
        {
        }
        public static byte[] GetDefaultBytes(string text)
        {
            return Encoding.Default.GetBytes(text);
        }
        internal static byte[] GetUnicodeBytes(string text, ByteOrder byteOrder)
        {
            // Encoding.Unicode is little-endian UTF-16; any other order gets big-endian UTF-16.
            // GetBytes writes no byte-order mark.
            if (byteOrder == ByteOrder.LittleEndian)
            {
                return Encoding.Unicode.GetBytes(text);
            }
            return Encoding.BigEndianUnicode.GetBytes(text);
        }
        internal static byte[] GetUtf8Bytes(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }
        public static byte[] GetNumberBytes(int value)
        {
            // Encodes the decimal text, not the binary value; for example -42 gives the bytes of
            // "-42".
            return ByteStringConverter.GetDefaultBytes(value.ToString());
        }
        public static string GetDefaultString(int count, byte[] bytes, int offset)
        {
            return Encoding.Default.GetString(bytes, offset, count);
        }
        public static string GetTrimmedString(int count, byte[] bytes, int offset)
        {
            // Scans back from the last byte to the last nonzero one but stops at index 0, so at
            // least one byte is decoded when count is positive. Example: count 5 over
            // 'A','B',0,0,0 stops at 1, then decodes 2 bytes as "AB".
            int num = count - 1;
            for (; num > 0; num = num - 1)
            {
                if (bytes[offset + num] != 0)
                {
                    break;
                }
            }
            num = num + 1;
            return ByteStringConverter.GetDefaultString(num, bytes, offset);
        }
        public static string GetDefaultString(byte[] bytes)
        {
            return ByteStringConverter.GetDefaultString(bytes.Length, bytes, 0);
        }
        public static int ParseInt(byte[] bytes, int offset, int count)
        {
            // int.Parse throws on non-numeric or out-of-range text.
            return int.Parse(ByteStringConverter.GetDefaultString(count, bytes, offset));
        }
        public static uint ParseUInt(byte[] bytes, int offset, int count)
        {
            return uint.Parse(ByteStringConverter.GetDefaultString(count, bytes, offset));
        }
        public static byte ClampToByte(int value)
        {
            // Negative values become 0 and values above 255 become 255; for example 300 gives 255.
            if (value >= 0)
            {
                if (value <= 255)
                {
                    return (byte)value;
                }
                return 255;
            }
            return 0;
        }
        public static ushort ClampToUShort(int value)
        {
            if (value >= 0)
            {
                if (value <= 65535)
                {
                    return (ushort)value;
                }
                return 65535;
            }
            return 0;
        }
        public static uint ClampToUInt(int value)
        {
            // Every non-negative int fits in a uint, so only negatives need clamping.
            if (value >= 0)
            {
                return (uint)value;
            }
            return 0u;
        }
    }
}
