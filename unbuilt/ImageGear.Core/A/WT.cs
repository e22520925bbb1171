/*
 * Converts one pixel's B interleaved 16-bit samples, read as unsigned, into bytes in M, through
 * table D when it is set or else scaled by 255 with L and K.
 */
using ImageGear.Core;

namespace A
{
    class WT : RT
    {
        private short[] pixels;

        public WT(OBB srcData, ImGearLUT lut, ImGearMultichannelLUT multichannelLut, IImGearRGBQuad background, ImGearDisplayChannels displayChannels)
            : base(srcData, lut, multichannelLut, background, displayChannels)
        {
            pixels = (short[])srcData.E;
        }

        protected override void W(int offset)
        {
            for (int i = 0; i < this.B; i++)
            {
                // offset advances once per channel, so channel i reads the sample at the starting
                // offset plus i.
                if (D == null)
                    M[i] = this.Y((uint)(255 * (ushort)pixels[offset++] + (L[i])) / K[i]);
                else
                    M[i] = (byte)D[(ushort)pixels[offset++]];
            }
        }
    }
}
