/*
 * Fills R with one byte per index below B from the source's short samples, starting at offset:
 * without D each sample, read unsigned, becomes Y of (255 times it plus L[i]) over K[i]; with D
 * the sample picks a D entry directly.
 */
using ImageGear.Core;

namespace A
{
    class BU : ZT
    {
        private short[] pixels;
        private bool signed;

        public BU(OBB srcData, ImGearColorProfile srcProfile, ImGearLUT lut, ImGearMultichannelLUT multichannelLut,
            ImGearDisplayChannels displayChannels, IS.ES settings)
            : base(srcData, srcProfile, lut, multichannelLut, displayChannels, settings)
        {
            // The signed flag decides how a sample indexes D: a raw short of -1 is index -1 when
            // signed and 65535 when not.
            pixels = (short[])srcData.E;
            signed = srcData.Signed;
        }

        public override void W(int offset)
        {
            // A 16-bit reader: samples are cast to ushort so they read as unsigned before scaling.
            for (int i = 0; i < this.B; i++)
                if (D == null)
                    R[i] = this.Y((uint)((255 * ((ushort)pixels[offset++])
                            + (L[i])) / K[i]));
                else
                    R[i] = (byte)D[signed ? (int)pixels[offset++] : (ushort)pixels[offset++]];
        }
    }
}
