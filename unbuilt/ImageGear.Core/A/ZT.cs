/*
 * Base for non-alpha converters at depths that need scaling. A subclass's W turns a pixel into
 * bytes in R. U hands the pixel to the PS converter I, then applies extra channels and the RGB LUT
 * E. X picks AU, BU or CU for depth 8, 16 or 32.
 */
using ImageGear.Core;

namespace A
{
    abstract class ZT : NT
    {
        protected PS I;
        protected uint[] K;
        protected uint[] L;
        protected byte[] R;

        public abstract void W(int offset);

        public ZT(OBB srcData, ImGearColorProfile srcProfile, ImGearLUT lut, ImGearMultichannelLUT multichannelLut,
            ImGearDisplayChannels displayChannels, IS.ES settings)
            : base(srcData, lut, multichannelLut, displayChannels, settings)
        {
            // R holds one byte per channel. K and L are the per-channel divisor and addend for W's
            // scaling, derived from the channel depths.
            R = new byte[this.B];
            K = GR.D(srcData.ChannelDepths);
            L = GR.E(srcData.ChannelDepths);

            if (srcData.Signed && this.D == null)
            {
                I = PS.T(srcData.ColorSpace.Value, settings == null ? null : settings.D);
            }
            else
            {
                I = PS.U(srcData.ColorSpace.Value, srcProfile, srcData.Width, srcData.ChannelCount, settings == null ? null : settings.D);
            }
        }

        public byte[] Z { get { return R; } }

        public override void V(int row)
        {
            if (I != null)
                I.Q(row);
        }

        public override void U(byte[] buffOut, int offsetOut, int row, int column)
        {
            I.R(this, row * this.A, this.B, row, column);
            I.S(R, 0, buffOut, offsetOut);

            if (H != null)
                H.F(R, 0, buffOut, offsetOut);

            if (E != null)
            {
                buffOut[offsetOut + 0] = (byte)E.BlueLUT[buffOut[offsetOut + 0]];
                buffOut[offsetOut + 1] = (byte)E.GreenLUT[buffOut[offsetOut + 1]];
                buffOut[offsetOut + 2] = (byte)E.RedLUT[buffOut[offsetOut + 2]];
            }
        }

        public static ZT X(OBB srcData, ImGearColorProfile srcProfile, ImGearLUT lut, ImGearMultichannelLUT multichannelLut,
            ImGearDisplayChannels displayChannels, IS.ES settings)
        {
            int depth = GBB.G(GBB.M(srcData.ChannelDepths));
            if (depth == 8)
                return new AU(srcData, srcProfile, lut, multichannelLut, displayChannels, settings);
            if (depth == 16)
                return new BU(srcData, srcProfile, lut, multichannelLut, displayChannels, settings);
            if (depth == 32)
                return new CU(srcData, srcProfile, lut, multichannelLut, displayChannels, settings);
            ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
                "Unsupported bit depth: {0}", GBB.M(srcData.ChannelDepths));
            return null;
        }
    }
}
