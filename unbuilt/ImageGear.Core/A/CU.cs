/*
 * Fills ZT's scratch array R for one pixel stored as 32-bit ints, scaling each channel to a byte
 * or passing it through the LUT D. The type used to index D depends on whether the data is deep
 * gray and signed.
 */
using ImageGear.Core;

namespace A
{
    class CU : ZT
    {
        private int[] pixels;
        private bool signed;
        private bool deepGray;

        public CU(OBB srcData, ImGearColorProfile srcProfile, ImGearLUT lut, ImGearMultichannelLUT multichannelLut,
            ImGearDisplayChannels displayChannels, IS.ES settings)
            : base(srcData, srcProfile, lut, multichannelLut, displayChannels, settings)
        {
            pixels = (int[])srcData.E;
            signed = srcData.Signed;
            // Deep gray means the colour space, once masked, equals Gy and the bit depth exceeds
            // 16.
            deepGray = ((srcData.ColorSpace.Value & ImGearColorSpaceIDs.ColorMask) == ImGearColorSpaceIDs.Gy)
                && (srcData.BitDepth > 16);
        }

        public override void W(int offset)
        {
            for (int i = 0; i < this.B; i++)
            {
                if (D == null)
                {
                    // The sample is read as uint and the product is built as ulong, so -1 becomes
                    // 4294967295 and 255 times that does not wrap.
                    R[i] = this.Y((255UL * (uint)pixels[offset++] + (L[i]))
                                        / K[i]);
                }
                else if (deepGray)
                {
                    if (signed)
                    {
                        // Signed deep gray keeps a negative sample negative as a long index, while
                        // the unsigned branch below reads -1 as 4294967295.
                        R[i] = (byte)D[(long)pixels[offset++]];
                    }
                    else
                    {
                        R[i] = (byte)D[(uint)pixels[offset++]];
                    }
                }
                else
                {
                    R[i] = (byte)D[pixels[offset++]];
                }
            }
        }
    }
}
