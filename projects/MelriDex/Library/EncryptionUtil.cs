namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// Checksums the web service checks uploaded chunks with.
    /// </summary>
    public static class EncryptionUtil
    {
        private static readonly uint[] CRC32_TABLE = CreateCrc32Table();

        private static uint[] CreateCrc32Table()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                var c = n;
                for (var k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        /// <summary>
        /// The CRC-32 (IEEE 802.3) of the bytes, continuing from crc (0 to start).
        /// </summary>
        public static uint Crc32(uint crc, byte[] buffer, int offset, int count)
        {
            crc = ~crc;
            for (var i = offset; i < offset + count; i++)
                crc = CRC32_TABLE[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
            return ~crc;
        }
    }
}
