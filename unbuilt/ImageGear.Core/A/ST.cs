/*
 * Decodes one 8-bit gray-with-alpha pixel into RT's buffer M. The gray sample is copied into all
 * three colour slots, the alpha sample into M[3] and each extra sample into M[4 + i].
 */
using ImageGear.Core;

namespace A
{
    class ST : RT
    {
        private byte[] pixels;

        public ST(OBB srcData, ImGearLUT lut, ImGearMultichannelLUT multichannelLut, IImGearRGBQuad background, ImGearDisplayChannels displayChannels)
            : base(srcData, lut, multichannelLut, background, displayChannels)
        {
            pixels = (byte[])srcData.E;
        }

        protected override void W(int offset)
        {
            if (D == null)
            {
                // Without a LUT, each sample becomes (sample × 255 + L) / K, clamped by Y. When D
                // exists, the raw sample indexes the LUT instead.
                M[0] = M[1] = M[2] = this.Y(((uint)pixels[offset * 1 + 0] * 255 + L[0]) / K[0]);
                M[3] = this.Y(((uint)pixels[offset * 1 + 1] * 255 + L[1]) / K[1]);
                for (int i = 0; i < N; i++)
                    M[4 + i] = this.Y(((uint)pixels[offset * 1 + (2 + i)] * 255 + L[2 + i]) / K[2 + i]);
            }
            else
            {
                M[0] = M[1] = M[2] = (byte)D[pixels[offset * 1 + 0]];
                M[3] = (byte)D[pixels[offset * 1 + 1]];
                for (int i = 0; i < N; i++)
                    M[4 + i] =
                        (byte)D[pixels[offset * 1 + (2 + i)]];
            }
        }
    }
}
