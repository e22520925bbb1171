/*
 * 16-bit counterpart of the byte converters: it applies the same CMYK and RGB complement formulas
 * to ushort samples, with 65535 as the maximum, in strided and single-pixel forms. CMYK arithmetic
 * runs in int before the clamp, so negative results are caught and stored as 0 instead of
 * wrapping.
 */
namespace A
{
    internal class PK
    {
        public PK()
        {
        }

        static public void CmykToRgb(ushort[] source, int offset, ushort[] dest, int step, int count)
        {
            int rChannelVal, rOpacity;
            // For count pixels the CMYK offsets run from offset in steps of step, while the RGB
            // side is packed three values per pixel from index 0 of dest.
            int rLastIndex = offset + (count - 1) * step;
            int j = 0;
            for (; offset <= rLastIndex; offset += step)
            {
                rOpacity = source[offset + 3];
                // For example, C 10000 with K 60000 gives 65535 - 70000 = -4465, stored as 0, and
                // C 10000 with K 5000 gives 50535.
                rChannelVal = 65535 - source[offset] - rOpacity;
                dest[j++] = rChannelVal < 0 ? (ushort)0 : (ushort)rChannelVal;
                rChannelVal = 65535 - source[offset + 1] - rOpacity;
                dest[j++] = rChannelVal < 0 ? (ushort)0 : (ushort)rChannelVal;
                rChannelVal = 65535 - source[offset + 2] - rOpacity;
                dest[j++] = rChannelVal < 0 ? (ushort)0 : (ushort)rChannelVal;
            }
        }

        static public void CmykToRgb(ushort[] source, int offset, ushort[] dest)
        {
            int rChannelVal, rOpacity;
            rOpacity = source[offset + 3];
            rChannelVal = 65535 - source[offset] - rOpacity;
            dest[0] = rChannelVal < 0 ? (ushort)0 : (ushort)rChannelVal;
            rChannelVal = 65535 - source[offset + 1] - rOpacity;
            dest[1] = rChannelVal < 0 ? (ushort)0 : (ushort)rChannelVal;
            rChannelVal = 65535 - source[offset + 2] - rOpacity;
            dest[2] = rChannelVal < 0 ? (ushort)0 : (ushort)rChannelVal;
        }

        static public void RgbToCmyk(ushort[] source, ushort[] dest, int offset, int step, int count)
        {
            int rLastIndex = offset + (count - 1) * step;
            int j = 0;
            for (; offset <= rLastIndex; offset += step)
            {
                ushort rCyanVal = (ushort)(65535 - source[j++]);
                ushort rMagentaVal = (ushort)(65535 - source[j++]);
                ushort rYellowVal = (ushort)(65535 - source[j++]);
                // K is the minimum of the three complements, so each ink minus K stays at or above
                // 0 and the ushort casts do not wrap. For example, RGB {65535, 0, 0} gives
                // complements {0, 65535, 65535}, K 0 and inks {0, 65535, 65535}.
                ushort rTemp = rCyanVal > rMagentaVal ? (rMagentaVal > rYellowVal ? rYellowVal : rMagentaVal) : (rCyanVal > rYellowVal ? rYellowVal : rCyanVal);
                dest[offset] = (ushort)(rCyanVal - rTemp);
                dest[offset + 1] = (ushort)(rMagentaVal - rTemp);
                dest[offset + 2] = (ushort)(rYellowVal - rTemp);
                dest[offset + 3] = rTemp;
            }
        }

        static public void RgbToCmyk(ushort[] source, ushort[] dest, int offset)
        {
            ushort rCyanVal = (ushort)(65535 - source[0]);
            ushort rMagentaVal = (ushort)(65535 - source[1]);
            ushort rYellowVal = (ushort)(65535 - source[2]);
            ushort rTemp = rCyanVal > rMagentaVal ? (rMagentaVal > rYellowVal ? rYellowVal : rMagentaVal) : (rCyanVal > rYellowVal ? rYellowVal : rCyanVal);
            dest[offset] = (ushort)(rCyanVal - rTemp);
            dest[offset + 1] = (ushort)(rMagentaVal - rTemp);
            dest[offset + 2] = (ushort)(rYellowVal - rTemp);
            dest[offset + 3] = rTemp;
        }
    }
}
