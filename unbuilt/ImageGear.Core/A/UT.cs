/*
 * Decodes one 32-bit gray-with-alpha pixel from an int array into M. The gray sample fills slots
 * 0–2, alpha goes to slot 3 and extra channels to slot 4 onward.
 */
using ImageGear.Core;

namespace A
{
    class UT : RT
    {
        private int[] pixels;

        public UT(OBB srcData, ImGearLUT lut, ImGearMultichannelLUT multichannelLut, IImGearRGBQuad background, ImGearDisplayChannels displayChannels)
            : base(srcData, lut, multichannelLut, background, displayChannels)
        {
            pixels = (int[])srcData.E;
        }

        protected override void W(int offset)
        {
            if (D == null)
            {
                // The uint cast reads -1 as 4294967295, and 255UL widens the product to ulong so
                // 255 times that stays exact. The ulong overload of Y clamps the quotient.
                M[0] = M[1] = M[2] = this.Y(((((uint)pixels[offset * 1 + 0]) * 255UL + L[0]) / K[0]));
                M[3] = this.Y(((((uint)pixels[offset * 1 + 1]) * 255UL + L[1]) / K[1]));
                for (int i = 0; i < N; i++)
                    M[4 + i] = this.Y(((((uint)pixels[offset * 1 + (2 + i)]) * 255UL + L[2 + i]) / K[2 + i]));
            }
            else
            {
                // The LUT is indexed with the sample read as unsigned, as in the branch above.
                M[0] = M[1] = M[2] = (byte)D[((uint)pixels[offset * 1 + 0])];
                M[3] = (byte)D[((uint)pixels[offset * 1 + 1])];
                for (int i = 0; i < N; i++)
                    M[4 + i] = (byte)D[((uint)pixels[offset * 1 + (2 + i)])];
            }
        }
    }
}
