/*
 * Decodes one 8-bit colour-with-alpha pixel into M by copying all B samples in stored order. RT.U
 * therefore reads the fourth sample as alpha. Each sample is scaled by K and L or mapped through
 * D.
 */
using ImageGear.Core;

namespace A
{
    class VT : RT
    {
        private byte[] pixels;

        public VT(OBB srcData,
            ImGearLUT lut, ImGearMultichannelLUT multichannelLut, IImGearRGBQuad background, ImGearDisplayChannels displayChannels)
            : base(srcData, lut, multichannelLut, background, displayChannels)
        {
            pixels = (byte[])srcData.E;
        }

        protected override void W(int offset)
        {
            for (int i = 0; i < this.B; i++)
            {
                if (D == null)
                    M[i] = this.Y((uint)(255 * pixels[offset++] + (L[i])) / K[i]);
                else
                    M[i] = (byte)D[pixels[offset++]];
            }
        }
    }
}
