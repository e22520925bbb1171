/*
 * Decodes one 16-bit gray-with-alpha pixel from a short array into M, as ST does for 8 bits. Gray
 * goes into slots 0–2, alpha into slot 3 and extra channels from slot 4.
 */
using ImageGear.Core;

namespace A
{
    class TT : RT
    {
        private short[] pixels;

        public TT(OBB srcData, ImGearLUT lut, ImGearMultichannelLUT multichannelLut, IImGearRGBQuad background, ImGearDisplayChannels displayChannels)
            : base(srcData, lut, multichannelLut, background, displayChannels)
        {
            pixels = (short[])srcData.E;
        }

        protected override void W(int offset)
        {
            if (D == null)
            {
                // Casting through ushort reads the short as unsigned, so -1 becomes 65535. 65535 ×
                // 255 is 16711425, which fits in uint before dividing by K.
                M[0] = M[1] = M[2] = this.Y((((uint)(ushort)pixels[offset * 1 + 0]) * 255 + L[0]) / K[0]);
                M[3] = this.Y((((uint)(ushort)pixels[offset * 1 + 1]) * 255 + L[1]) / K[1]);
                for (int i = 0; i < N; i++)
                    M[4 + i] = this.Y((((uint)(ushort)pixels[offset * 1 + (2 + i)]) * 255 + L[2 + i]) / K[2 + i]);
            }
            else
            {
                // The LUT is indexed with the sample read through ushort as well.
                M[0] = M[1] = M[2] = (byte)D[(ushort)pixels[offset * 1 + 0]];
                M[3] = (byte)D[(ushort)pixels[offset * 1 + 1]];
                for (int i = 0; i < N; i++) M[4 + i] = (byte)D[(ushort)pixels[offset *
                    1 + (2 + i)]];
            }
        }
    }
}
