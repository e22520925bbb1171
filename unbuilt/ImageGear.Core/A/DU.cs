/*
 * Converts a pixel by copying only its first byte sample, at row × A + column × B, into a single
 * output byte. V does nothing, so no per-row preparation happens.
 */
using ImageGear.Core;

namespace A
{
    class DU : NT
    {
        private byte[] pixels;

        public DU(OBB srcData, ImGearColorProfile srcProfile, ImGearLUT lut,
            ImGearMultichannelLUT multichannelLut, ImGearDisplayChannels displayChannels, IS.ES settings)
            : base(srcData, lut, multichannelLut, displayChannels, settings)
        {
            pixels = (byte[])srcData.E;
        }

        public override void V(int row)
        {
        }

        public override void U(byte[] buffOut, int offsetOut, int row, int column)
        {
            buffOut[offsetOut] = pixels[(row * this.A) + (column * this.B)];
        }
    }
}
