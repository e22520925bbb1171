/*
 * Converts pixels of 8-bit colour spaces that are neither RGB nor carry alpha; NT.X uses it as its
 * default case. The PS converter produces the three output bytes. Extra channels, the LUT D and
 * the RGB LUT E are then applied in that order.
 */
using ImageGear.Core;

namespace A
{
    class YT : NT
    {
        PS converter;
        private byte[] pixels;

        public YT(OBB srcData, ImGearColorProfile srcProfile, ImGearLUT lut, ImGearMultichannelLUT multichannelLut,
            ImGearDisplayChannels displayChannels, IS.ES settings)
            : base(srcData, lut, multichannelLut, displayChannels, settings)
        {
            pixels = (byte[])srcData.E;
            // Signed data without a usable LUT takes its converter from PS.T, which gets neither
            // profile nor width. Every other case builds one with PS.U.
            if (srcData.Signed && this.D == null)
            {
                converter = PS.T(srcData.ColorSpace.Value, settings == null ? null : settings.D);
            }
            else
            {
                converter = PS.U(srcData.ColorSpace.Value, srcProfile, srcData.Width, srcData.ChannelCount, settings == null ? null : settings.D);
            }
        }

        public override void V(int row)
        {
            // Unlike ZT.V, this does not check the converter for null before forwarding the row.
            converter.Q(row);
        }

        public override void U(byte[] buffOut, int offsetOut, int row, int column)
        {
            int offset = ((row * this.A) + (column * this.B));
            converter.R(pixels, offset, row, column);
            converter.S(pixels, offset, buffOut, offsetOut);
            if (H != null)
                H.F(pixels, ((row * this.A) + (column * this.B)), buffOut, offsetOut);
            // If D exists, PS.U was chosen above, and D remaps each converted output byte before E
            // runs.
            if (this.D != null)
            {
                buffOut[offsetOut + 0] = (byte)this.D[buffOut[offsetOut + 0]];
                buffOut[offsetOut + 1] = (byte)this.D[buffOut[offsetOut + 1]];
                buffOut[offsetOut + 2] = (byte)this.D[buffOut[offsetOut + 2]];
            }
            if (E != null)
            {
                buffOut[offsetOut + 0] = (byte)E.BlueLUT[buffOut[offsetOut + 0]];
                buffOut[offsetOut + 1] = (byte)E.GreenLUT[buffOut[offsetOut + 1]];
                buffOut[offsetOut + 2] = (byte)E.RedLUT[buffOut[offsetOut + 2]];
            }
        }
    }
}
