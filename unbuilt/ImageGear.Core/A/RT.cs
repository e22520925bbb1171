/*
 * Base for converters of colour spaces with alpha. A subclass's W decodes one pixel into the byte
 * buffer M: colour in 0–2, alpha in 3 and extra channels from 4. U blends M with the background P
 * into blue, green, red output. Premultiplied colour keeps full weight; otherwise colour is
 * weighted by alpha. X picks the subclass by gray flag and bit depth.
 */
using ImageGear.Core;

namespace A
{
    abstract class RT : NT
    {
        protected uint[] K;
        protected uint[] L;
        protected byte[] M;
        protected int N;
        protected bool O;
        protected IImGearRGBQuad P;
        protected bool Q;

        protected abstract void W(int offset);

        public RT(OBB srcData, ImGearLUT lut, ImGearMultichannelLUT multichannelLut, IImGearRGBQuad background,
            ImGearDisplayChannels displayChannels)
            : base(srcData, lut, multichannelLut, displayChannels, null)
        {
            int[] depths = srcData.ChannelDepths;
            K = new uint[srcData.ChannelCount];
            L = new uint[srcData.ChannelCount];
            N = srcData.ColorSpace.GetExtraChannelCount(srcData.ChannelCount);

            M = new byte[4 + N];

            for (int i = 0; i < this.B; i++)
            {
                // These are per-channel values, looked up by each channel's bit depth, that W uses
                // as divisor K and addend L.
                K[i] = ICB.C[depths[i]];
                L[i] = ICB.D[depths[i]];
            }

            P = background;
            O = srcData.ColorSpace.IsPremultiplied;

            Q = (srcData.ColorSpace.Value & ImGearColorSpaceIDs.Gy) != 0;
        }

        public override void U(byte[] buffOut, int offsetOut, int row, int column)
        {
            this.W(row * this.A + column * this.B);

            // Premultiplied colour is taken at weight 255, while the background still gets 255
            // minus alpha. For example, M[0] 100, alpha 128 and background red 255 give (25500 +
            // 127 × 255) / 255 = 227. Larger sums are clamped to 255 by Y.
            uint alpha = O ? (uint)255 : M[3];
            uint inverse = (uint)255 - M[3];

            buffOut[offsetOut++] = this.Y((alpha * M[2] + inverse * P.Blue) / 255);   // B
            buffOut[offsetOut++] = this.Y((alpha * M[1] + inverse * P.Green) / 255);  // G
            buffOut[offsetOut++] = this.Y((alpha * M[0] + inverse * P.Red) / 255);    // R

            if (H != null)
            {
                // Gray pixels give H.F the buffer from index 2 and others from index 0. offsetOut
                // - 3 is the first of the three bytes just written.
                H.F(M, Q ? 2 : 0, buffOut, offsetOut - 3);
            }

            if (E != null)
            {
                // The left index is evaluated first, so each pre-decrement reads and rewrites the
                // same byte, walking from red back to blue.
                buffOut[--offsetOut] = (byte)E.RedLUT[buffOut[offsetOut]];
                buffOut[--offsetOut] = (byte)E.GreenLUT[buffOut[offsetOut]];
                buffOut[--offsetOut] = (byte)E.BlueLUT[buffOut[offsetOut]];
            }
        }

        public static RT X(OBB srcData, ImGearLUT lut, ImGearMultichannelLUT multichannelLut, IImGearRGBQuad background, ImGearDisplayChannels displayChannels)
        {
            int depth = GBB.G(GBB.M(srcData.ChannelDepths));

            // Gray-flagged spaces at depth 8, 16 or 32 use ST, TT or UT. Any other gray depth
            // falls through to the colour switch.
            if ((srcData.ColorSpace.Value & ImGearColorSpaceIDs.Gy) != 0)
            {
                switch (depth)
                {
                    case 8:
                        return new ST(srcData, lut, multichannelLut, background, displayChannels);
                    case 16:
                        return new TT(srcData, lut, multichannelLut, background, displayChannels);
                    case 32:
                        return new UT(srcData, lut, multichannelLut, background, displayChannels);
                }
            }

            switch (depth)
            {
                case 8:
                    return new VT(srcData, lut, multichannelLut, background, displayChannels);
                case 16:
                    return new WT(srcData, lut, multichannelLut, background, displayChannels);
                case 32:
                    return new XT(srcData, lut, multichannelLut, background, displayChannels);
                default:
                    ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
                        "Unsupported bit depth: {0}", GBB.M(srcData.ChannelDepths));
                    return null;
            }
        }
    }
}
