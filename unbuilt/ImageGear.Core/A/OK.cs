/*
 * Converts 8-bit pixels between CMYK and RGB by complement arithmetic, with a strided form for
 * runs of pixels and a single-pixel form. CMYK to RGB subtracts each ink and K from 255 and clamps
 * at 0. RGB to CMYK takes the complements, moves their common minimum into K and subtracts it from
 * the three inks. The strided forms step through the CMYK side by step from offset, while the RGB
 * side stays packed three bytes per pixel from index 0.
 */
namespace A
{
    internal class OK
    {
        public OK()
        {
        }

        static public void CmykToRgb(byte[] source, int offset, byte[] dest, int step, int count)
        {
            int rChannelVal, rOpacity;
            // count pixels visit offsets offset, offset + step and so on up to this last one; a
            // count of 0 with a positive step leaves the loop unrun.
            int rLastIndex = offset + (count - 1) * step;
            int j = 0;
            for (; offset <= rLastIndex; offset += step)
            {
                rOpacity = source[offset + 3];
                // The sum is computed in int so values below 0 can be clamped. For example, C 100
                // with K 50 gives 255 - 100 - 50 = 105, while C 200 with K 100 gives -45 and is
                // stored as 0.
                rChannelVal = 255 - source[offset] - rOpacity;
                dest[j++] = rChannelVal < 0 ? (byte)0 : (byte)rChannelVal;
                rChannelVal = 255 - source[offset + 1] - rOpacity;
                dest[j++] = rChannelVal < 0 ? (byte)0 : (byte)rChannelVal;
                rChannelVal = 255 - source[offset + 2] - rOpacity;
                dest[j++] = rChannelVal < 0 ? (byte)0 : (byte)rChannelVal;
            }
        }

        static public void CmykToRgb(byte[] source, int offset, byte[] dest)
        {
            int rChannelVal, rOpacity;
            rOpacity = source[offset + 3];
            rChannelVal = 255 - source[offset] - rOpacity;
            dest[0] = rChannelVal < 0 ? (byte)0 : (byte)rChannelVal;
            rChannelVal = 255 - source[offset + 1] - rOpacity;
            dest[1] = rChannelVal < 0 ? (byte)0 : (byte)rChannelVal;
            rChannelVal = 255 - source[offset + 2] - rOpacity;
            dest[2] = rChannelVal < 0 ? (byte)0 : (byte)rChannelVal;
        }

        static public void RgbToCmyk(byte[] source, byte[] dest, int offset, int step, int count)
        {
            int rLastIndex = offset + (count - 1) * step;
            int j = 0;
            for (; offset <= rLastIndex; offset += step)
            {
                byte rCyanVal = (byte)(255 - source[j++]);
                byte rMagentaVal = (byte)(255 - source[j++]);
                byte rYellowVal = (byte)(255 - source[j++]);
                // This nested choice yields the smallest of the three complements, e.g. RGB {200,
                // 100, 50} gives complements {55, 155, 205}, K 55 and inks {0, 100, 150}. Since K
                // never exceeds any ink, the subtractions never go below 0.
                byte rTemp = rCyanVal > rMagentaVal ? (rMagentaVal > rYellowVal ? rYellowVal : rMagentaVal) : (rCyanVal > rYellowVal ? rYellowVal : rCyanVal);
                dest[offset] = (byte)(rCyanVal - rTemp);
                dest[offset + 1] = (byte)(rMagentaVal - rTemp);
                dest[offset + 2] = (byte)(rYellowVal - rTemp);
                dest[offset + 3] = rTemp;
            }
        }

        static public void RgbToCmyk(byte[] source, byte[] dest, int offset)
        {
            byte rCyanVal = (byte)(255 - source[0]);
            byte rMagentaVal = (byte)(255 - source[1]);
            byte rYellowVal = (byte)(255 - source[2]);
            byte rTemp = rCyanVal > rMagentaVal ? (rMagentaVal > rYellowVal ? rYellowVal : rMagentaVal) : (rCyanVal > rYellowVal ? rYellowVal : rCyanVal);
            dest[offset] = (byte)(rCyanVal - rTemp);
            dest[offset + 1] = (byte)(rMagentaVal - rTemp);
            dest[offset + 2] = (byte)(rYellowVal - rTemp);
            dest[offset + 3] = rTemp;
        }
    }
}
