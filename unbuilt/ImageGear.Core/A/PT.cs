/*
 * Converts 8-bit RGBA pixels, which NT.X selects when the colour space is RGBA after the
 * premultiplied flag is masked off. The PS converter, with the background attached, produces the
 * output. Extra channels, the LUT D and the RGB LUT E are then applied to that output in turn.
 */
using ImageGear.Core;

namespace A
{
    class PT : NT
    {
        PS converter;
        private byte[] pixels;

        public PT(OBB srcData,
            ImGearColorProfile srcProfile, ImGearLUT lut, ImGearMultichannelLUT multichannelLut,
            IImGearRGBQuad background, ImGearDisplayChannels displayChannels, IS.ES settings)
            : base(srcData, lut, multichannelLut, displayChannels, settings)
        {
            pixels = (byte[])srcData.E;
            // When settings is null, PS.U receives null instead of settings.D.
            converter = PS.U(srcData.ColorSpace.Value, srcProfile, srcData.Width, srcData.ChannelCount, settings == null ? null : settings.D);
            converter.G = background;
        }

        public override void U(byte[] buffOut, int offsetOut, int row, int column)
        {
            // Both converter calls and H.F address the pixel by its first sample, row × A + column
            // × B, where B is the channel count.
            int offset = ((row * this.A) + (column * this.B));
            converter.R(pixels, offset, row, column);
            converter.S(pixels, offset, buffOut, offsetOut);
            if (H != null)
                H.F(pixels, ((row * this.A) + (column * this.B)), buffOut, offsetOut);
            if (this.D != null)
            {
                buffOut[offsetOut + 0] = (byte)this.D[buffOut[offsetOut + 0]];
                buffOut[offsetOut + 1] = (byte)this.D[buffOut[offsetOut + 1]];
                buffOut[offsetOut + 2] = (byte)this.D[buffOut[offsetOut + 2]];
            }
            // Output bytes are in blue, green, red order, so byte 0 takes BlueLUT and byte 2 takes
            // RedLUT. E runs after D, so both tables can apply.
            if (E != null)
            {
                buffOut[offsetOut + 0] = (byte)E.BlueLUT[buffOut[offsetOut + 0]];
                buffOut[offsetOut + 1] = (byte)E.GreenLUT[buffOut[offsetOut + 1]];
                buffOut[offsetOut + 2] = (byte)E.RedLUT[buffOut[offsetOut + 2]];
            }
        }
    }
}
