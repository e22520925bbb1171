/*
 * Fills ZT's scratch array R for one 8-bit pixel, one byte per channel, reading consecutive
 * samples; ZT.U then converts R into the output pixel.
 */
using ImageGear.Core;

namespace A
{
    class AU : ZT
    {
        private byte[] pixels;

        public AU(OBB srcData, ImGearColorProfile srcProfile, ImGearLUT lut, ImGearMultichannelLUT multichannelLut,
            ImGearDisplayChannels displayChannels, IS.ES settings)
            : base(srcData, srcProfile, lut, multichannelLut, displayChannels, settings)
        {
            pixels = (byte[])srcData.E;
        }

        public override void W(int offset)
        {
            for (int i = 0; i < this.B; i++)
            {
                if (D == null)
                {
                    // Without a LUT, each sample becomes (255 × sample + L[i]) / K[i], clamped by
                    // Y; offset advances one sample per channel.
                    R[i] = this.Y((uint)((255 * pixels[offset++] + (L[i]))
                            / K[i]));
                }
                else
                {
                    R[i] = (byte)D[pixels[offset++]];
                }
            }
        }
    }
}
