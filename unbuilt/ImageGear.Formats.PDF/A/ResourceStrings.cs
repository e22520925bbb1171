/*
 * Loads one embedded resource once, in the static constructor, through ResourceDecoder, and serves
 * strings from it by byte offset.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;

namespace A
{
    internal class ResourceStrings
    {
        static internal readonly byte[] _data;

        static ResourceStrings()
        {
            // The resource name is stored in Base64 and is decoded as UTF-8 before the lookup.
            string resourceName = "SW1hZ2VHZWFyMjQuRm9ybWF0cy5QZGZJbWFnZUdlYXIyNC5Gb3JtYXRzLlBkZg==";
            byte[] nameBytes = Convert.FromBase64String(resourceName);
            resourceName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                _data = ResourceDecoder.Transform(s);
            }
        }

        /// <summary>
        /// Reads a length prefix at offset. A clear high bit means a 1-byte length (0 to 127), top
        /// bits 10 mean 2 bytes carrying 14 bits, and top bits 11 mean 4 bytes carrying 30 bits.
        /// For example, 0x81 0x04 gives len 0x104 = 260 bytes of UTF-16, which is 130 characters.
        /// </summary>
        internal static string StringResourceString(int offset)
        {
            int len = 0;
            if ((_data[offset] & 0x80) == 0)
            {
                len = _data[offset];
                offset++;
            }
            else if ((_data[offset] & 0x40) == 0)
            {
                len = (_data[offset] & (~0x80)) << 8;
                len |= _data[offset + 1];
                offset += 2;
            }
            else
            {
                len = (_data[offset] & (~0xC0)) << 24;
                len |= (_data[offset + 1] << 16);
                len |= (_data[offset + 2] << 8);
                len |= _data[offset + 3];
                offset += 4;
            }
            // A zero length returns the empty string without decoding; other results are interned,
            // so repeated lookups share one instance.
            if (len < 1) return string.Empty;
            string retval = Encoding.Unicode.GetString(_data, offset, len);
            return string.Intern(retval);
        }
    }
}
