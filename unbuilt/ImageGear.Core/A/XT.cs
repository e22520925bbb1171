/*
 * Converts one pixel's B interleaved 32-bit samples, read as unsigned, into bytes in M, through
 * table D when it is set or else scaled by 255 with L and K.
 */
using ImageGear.Core;

namespace A
{
    class XT : RT
    {
        private int[] pixels;

        public XT(OBB srcData, ImGearLUT lut, ImGearMultichannelLUT multichannelLut, IImGearRGBQuad background, ImGearDisplayChannels displayChannels)
            : base(srcData, lut, multichannelLut, background, displayChannels)
        {
            pixels = (int[])srcData.E;
        }

        protected override void W(int offset)
        {
            for (int i = 0; i < this.B; i++)
            {
                // The 255UL factor makes the product 64-bit, so a sample near 4294967295 times 255
                // does not wrap.
                if (D == null)
                    M[i] = this.Y((255UL * (uint)pixels[offset++] + (L[i])) / K[i]);
                else
                    M[i] = (byte)D[(uint)pixels[offset++]];
            }
        }
    }
}
