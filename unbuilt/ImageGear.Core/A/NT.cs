using System;
using ImageGear.Core;

namespace A
{
    /// <summary>
    /// A base class for the classes that convert the bitmap data to 8 bits RGB from other formats
    /// </summary>
    abstract class NT
    {
        /// <summary>
        /// Bit flag masked off in X so that premultiplied and plain variants reach the same switch
        /// case.
        /// </summary>
        private const ImGearColorSpaceIDs PremultipliedFlag = (ImGearColorSpaceIDs)0x400;

        /// <summary>
        /// A is the stride of one source row and B the channel count; offsets below are row * A +
        /// column * B.
        /// </summary>
        protected int A = 0;
        protected int B = 0;
        protected int C;
        protected ImGearLUT D = null;
        protected ImGearRGBLUT E = null;
        protected bool F = false;
        protected ImGearExtraChannelInfo[] G = null;
        protected GT H = null;

        /// <summary>
        /// Converts a pixel.
        /// </summary>
        /// <param name="buffOut">The byte array to contain the converted pixel.</param>
        /// <param name="offsetOut">Index to the start of the converted pixel.</param>
        /// <param name="row">The row of the source pixel.</param>
        /// <param name="column">The column of the source pixel.</param>
        public abstract void U(byte[] buffOut, int offsetOut, int row, int column);

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="srcData">The source data to convert.</param>
        /// <param name="lut">The LUT.</param>
        /// <param name="multichannelLut">The multichannel LUT.</param>
        /// <param name="displayChannels">The channels to display.</param>
        /// <param name="settings">Additional conversion settings.</param>
        public NT(OBB srcData, ImGearLUT lut,
            ImGearMultichannelLUT multichannelLut, ImGearDisplayChannels displayChannels, IS.ES settings)
        {
            this.A = srcData.X();
            this.B = srcData.ChannelCount;
            this.C = srcData.ColorSpace.ColorChannelCount;

            // Extra channels are drawn only when the color space reports them and info is present;
            // otherwise H stays null and callers skip it.
            F = srcData.ColorSpace.ContainsExtra;
            G = srcData.ExtraChannelInfo;
            if (F && G != null)
            {
                H = new GT(srcData.ColorSpace.ExtraStartIndex, G, displayChannels, settings);
            }

            // LUT info
            D = null;
            // A single LUT is kept only if it is full or linear, takes the source bit depth and
            // gives 8 bits; any other LUT is silently ignored.
            if (lut != null)
            {
                if (((lut is ImGearFullLUT) || (lut is ImGearLinearLUT)) &&
                    (lut.InputDepth == srcData.BitDepth) && (lut.OutputDepth == 8))
                {
                    D = lut;
                }
            }
            E = null;
            // The RGB LUT is kept only if all three channel LUTs exist and map 8 bits to 8 bits,
            // because they index the 8-bit output bytes.
            if ((multichannelLut != null) && (multichannelLut is ImGearRGBLUT))
            {
                ImGearRGBLUT multiLUT = (ImGearRGBLUT)multichannelLut;
                if ((multiLUT.BlueLUT != null) &&
                   (multiLUT.BlueLUT.InputDepth == 8) && (multiLUT.BlueLUT.OutputDepth == 8) &&
                   (multiLUT.GreenLUT != null) &&
                   (multiLUT.GreenLUT.InputDepth == 8) && (multiLUT.GreenLUT.OutputDepth == 8) &&
                   (multiLUT.RedLUT != null) &&
                   (multiLUT.RedLUT.InputDepth == 8) && (multiLUT.RedLUT.OutputDepth == 8))
                {
                    E = multiLUT;
                }
            }
        }

        /// <summary>
        /// Per-row hook called before a row's pixels; the base does nothing.
        /// </summary>
        public virtual void V(int row)
        {
        }

        /// <summary>
        /// Creates and returns an instance of the class that converts the bitmap data to 8 bits RGB 
        /// from its format.
        /// </summary>
        /// <param name="srcData">The source data to convert.</param>
        /// <param name="srcProfile">The source color profile.</param>
        /// <param name="lut">The LUT.</param>
        /// <param name="multichannelLut">The multichannel LUT.</param>
        /// <param name="background">The background color used for blending alpha.</param>
        /// <param name="displayChannels">The channels to display.</param>
        /// <param name="settings">Additional conversion settings.</param>
        /// <returns>
        /// Returns an instance of the class that converts the bitmap data to 8 bits RGB from its format.
        /// </returns>
        public static NT X(OBB srcData, ImGearColorProfile srcProfile, ImGearLUT lut,
            ImGearMultichannelLUT multichannelLut, IImGearRGBQuad background, ImGearDisplayChannels displayChannels, IS.ES settings)
        {
            ImGearColorSpace colorSpace = srcData.ColorSpace;
            // The first path runs only when GBB.F accepts the channel depths; everything else goes
            // through the per-depth factories of RT or ZT.
            if (GBB.F(srcData.ChannelDepths, BK.A))
            {
                // The premultiplied flag is cleared so the RGB, RGBA and RGBPA cases match either
                // form.
                switch (colorSpace.Value & ~PremultipliedFlag)
                {
                    case ImGearColorSpaceIDs.RGB:
                        return new OT(srcData, srcProfile, lut, multichannelLut, displayChannels, settings);
                    case ImGearColorSpaceIDs.RGBA:
                        return new PT(srcData, srcProfile, lut, multichannelLut, background, displayChannels, settings);
                    case ImGearColorSpaceIDs.RGBPA:
                        return new QT(srcData, srcProfile, lut, multichannelLut, background, displayChannels, settings);
                    default:
                        if (colorSpace.ContainsAlpha)
                            return new ST(srcData, lut, multichannelLut, background, displayChannels);
                        return new YT(srcData, srcProfile, lut, multichannelLut, displayChannels, settings);
                }
            }

            if (colorSpace.ContainsAlpha)
                return RT.X(srcData, lut, multichannelLut, background, displayChannels);
            return ZT.X(srcData, srcProfile, lut, multichannelLut, displayChannels, settings);
        }

        protected byte Y(uint value)
        {
            // Clamps to 0..255 before the cast so values above 255 saturate instead of wrapping.
            return (byte)Math.Max(0, Math.Min(255, value));
        }

        protected byte Y(ulong value)
        {
            return (byte)Math.Max(0, Math.Min(255, value));
        }
    }
}
