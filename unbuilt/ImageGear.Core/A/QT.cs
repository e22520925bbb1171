/*
 * Converts 8-bit RGBPA pixels in the same way PT handles RGBA. A PS converter carrying the
 * background colour writes the three output bytes. The extra-channel handler H, the single LUT D
 * and then the per-channel RGB LUT E are applied to those bytes afterwards.
 */
using ImageGear.Core;

namespace A
{
    class QT : NT
    {
        PS converter;
        private byte[] pixels;

        public QT(OBB srcData, ImGearColorProfile srcProfile, ImGearLUT lut, ImGearMultichannelLUT multichannelLut,
            IImGearRGBQuad background, ImGearDisplayChannels displayChannels, IS.ES settings)
            : base(srcData, lut, multichannelLut, displayChannels, settings)
        {
            pixels = (byte[])srcData.E;
            // PS.U gets the colour space, profile, width and channel count, with settings.D only
            // when settings exists.
            converter = PS.U(srcData.ColorSpace.Value, srcProfile, srcData.Width, srcData.ChannelCount, settings == null ? null : settings.D);
            converter.G = background;
        }

        public override void U(byte[] buffOut, int offsetOut, int row, int column)
        {
            // The pixel's first sample is at row times the row stride A plus column times the
            // channel count.
            int offset = (row * this.A) + (column * this.B);
            converter.R(pixels, offset, row, column);
            converter.S(pixels, offset, buffOut, offsetOut);
            if (H != null)
            {
                H.F(pixels, ((row * this.A) + (column * this.B)), buffOut, offsetOut);
            }
            if (this.D != null)
            {
                buffOut[offsetOut + 0] = (byte)this.D[buffOut[offsetOut + 0]];
                buffOut[offsetOut + 1] = (byte)this.D[buffOut[offsetOut + 1]];
                buffOut[offsetOut + 2] = (byte)this.D[buffOut[offsetOut + 2]];
            }
            // D has already remapped each output byte; E now maps byte 0 through BlueLUT, byte 1
            // through GreenLUT and byte 2 through RedLUT.
            if (E != null)
            {
                buffOut[offsetOut + 0] = (byte)E.BlueLUT[buffOut[offsetOut + 0]];
                buffOut[offsetOut + 1] = (byte)E.GreenLUT[buffOut[offsetOut + 1]];
                buffOut[offsetOut + 2] = (byte)E.RedLUT[buffOut[offsetOut + 2]];
            }
        }
    }
}
