using System;
using ImageGear.Core.Internal;

namespace ImageGear.Core
{
    /// <summary>
    /// Use this structure to specify color space
    /// </summary>
    //***************************************************************************
    /// <remarks>
    /// <para>Color space defines the set of colors that can be represented by a
    ///       raster image. Usually color space includes all possible colors even
    ///       if image was forced to reduced color range.</para>
    /// <para>ImageGear supports following color spaces: binary (black and white),
    ///       gray, RGB, cyan-magenta-yellow-black (CMYK), luminance-chrominance
    ///       (special color space used for JPEG),  and indexed (also called
    ///       palette).</para>
    /// <para>The first four color spaces support two modifiers; P and A, which 
    ///       specify the types of alpha channels used for the color space.</para>
    /// <para>Another modifier is Ex, which specifies the presence of extra 
    ///       channels in the image. Extra channels are depth channels that do not 
    ///       affect the display of the image by an application. This is useful 
    ///       for image processing functions being applied to such as high-range
    ///       visibility images.</para>
    /// </remarks>
    //***************************************************************************
    public struct ImGearColorSpace
    {
        // This static array tells how many channels must appear for normal 
        // (main) color set. Plus array indexes are equal to corresponding 
        // ImGearColorSpaceIDs value. Empty positions are to make possible
        // to use ImGearColorSpaceID value as an index in the array.
        private static int[] Channels =  new int[255];

        private ImGearColorSpaceIDs m_Value;

        static ImGearColorSpace()
        {
            // Indexes are color IDs after masking with ColorMask. Entries not set here stay 0, so
            // an undefined color ID reads back as zero channels.
            Channels[0]  = 0;
            Channels[2]  = 1;
            Channels[3]  = 1;
            Channels[1]  = 3;
            Channels[4]  = 3;
            Channels[5]  = 3;
            Channels[6]  = 3;
            Channels[7]  = 3;
            Channels[8]  = 3;
            Channels[11] = 3;
            Channels[10] = 3;
            Channels[9]  = 4;
        }

        //***********************************************************************
        /// <summary>
        /// Initializes an <see cref="ImGearColorSpace"/> structure with the
        /// specified <see cref="ImGearColorSpace.Value"/>.
        /// </summary>
        //***********************************************************************
        public ImGearColorSpace(ImGearColorSpaceIDs value)
        {
            // Rejects malformed IDs at construction. The default struct value never runs this
            // check.
            if(!IsWellFormed(value))
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "value", (int)value);
            }
            m_Value = value;
        }

        /// <summary>
        /// Gets whether <see cref="Value"/> contains an alpha value.
        /// </summary>
        public bool ContainsAlpha
        {
            get
            {
                // This is true for either alpha form, whether it is separate (A) or premultiplied
                // (P).
                return (m_Value & (ImGearColorSpaceIDs.A | ImGearColorSpaceIDs.P)) != 0;
            }
        }

        /// <summary>
        /// Gets whether the alpha value contained in <see cref="Value"/> contains
        /// a premultiplied alpha value (true) or a separate alpha value (false).
        /// </summary>
        public bool IsPremultiplied
        {
            get
            {
                return (m_Value & ImGearColorSpaceIDs.P) != 0;
            }
        }

        /// <summary>
        /// Gets whether <see cref="Value"/> contains extra channels (depth channels).
        /// </summary>
        public bool ContainsExtra
        {
            get
            {
                return (m_Value & ImGearColorSpaceIDs.Ex) != 0;
            }
        }

        /// <summary>
        /// Gets or sets the value that specifies the number and type of the 
        /// color, alpha, and/or extra channels. 
        /// </summary>
        /// <remarks>
        /// <para>There are up to four channels in such color space:
        /// <list type="bullet">
        ///  <item><b>color</b> channels that are represented in the display, for example
        ///         red, green and blue;
        ///  </item>
        ///  <item><b>alpha</b> channel that controls transparency of resulting image,
        ///         This channel indicates how exactly displayed color should be mixed
        ///         with color created by previously overplayed objects plus background.
        ///         Alpha channels can be optionally premultiplied by opacity;
        ///  </item>
        ///  <item><b>extra</b> channel, non-color data channel such as shadow channels
        ///         or non-visible data channels.
        ///  </item>
        ///  <item><b>count</b> specifies how many color channels are to be
        ///        represented with the color space.
        ///  </item>
        /// </list></para>
        /// </remarks>
        //***********************************************************************
        public ImGearColorSpaceIDs Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                if(!IsWellFormed(value))
                {
                    ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "value", (int)value);
                }
                m_Value = value;
            }
        }

        /// <summary>
        /// Gets the color portion of the current <see cref="Value"/>.
        /// </summary>
        public ImGearColorSpaceIDs Color
        {
            get
            {
                return (m_Value & ImGearColorSpaceIDs.ColorMask);
            }
        }

        //***********************************************************************
        /// <summary>
        /// Gets the number of color channels in the current <see cref="Value"/>.
        /// </summary>
        //***********************************************************************
        public int ColorChannelCount
        {
            get
            {
                // The color part is used directly as an index into Channels, which has 255 slots,
                // so it must stay below 255.
                return Channels[(int)Color];
            }
        }

        //***********************************************************************
        /// <summary>
        /// Gets the number of alpha channels in the current <see cref="Value"/>.
        /// </summary>
        //***********************************************************************
        public int AlphaChannelCount
        {
            get
            {
                return ContainsAlpha ? (int)1 : 0;
            }
        }

        /// <summary>
        /// Gets the number of color and alpha channels contains in the <see cref="Value"/>.
        /// </summary>
        internal int ColorAlphaChannelCount
        {
            get { return ColorChannelCount + AlphaChannelCount; }
        }

        //***********************************************************************
        /// <summary>
        /// Gets the index of the alpha channel in the <see cref="Value"/>.
        /// </summary>
        /// <remarks>
        /// <para>Color channels are always at the beginning of the channel list/array,
        ///       and alpha and extra channels follow.</para>
        /// </remarks>
        //***********************************************************************
        public int AlphaIndex
        {
            get
            {
                // Alpha always comes directly after the color channels, so its index equals the
                // color channel count, for example 3 for RGB with alpha.
                if(!ContainsAlpha)
                    return -1;

                return ColorChannelCount;
            }
        }

        //***********************************************************************
        /// <summary>
        /// Gets the index of extra channels.
        /// </summary>
        /// <remarks>
        /// <para>Color channels are always the first channels in the list/array,
        /// and alpha and extra channels follow.</para>
        /// </remarks>
        //***********************************************************************
        public int ExtraStartIndex
        {
            get
            {
                if(!ContainsExtra)
                    return -1;

                // Extras begin after color and alpha, so RGB with alpha and extras starts them at
                // index 4.
                return ColorChannelCount + AlphaChannelCount;
            }
        }

        //***********************************************************************
        /// <summary>
        /// Retrieves the number of extra channels.
        /// </summary>
        /// <param name="totalChannelCount">
        /// Specifies the total number of channels for the color space.
        /// </param>
        /// <remarks>
        /// <para>Essentially this method subtracts the number of color and alpha
        /// channels from totalChannelCount.</para>
        /// </remarks>
        //***********************************************************************
        public int GetExtraChannelCount(int totalChannelCount)
        {
            // The result is 0 when the Ex flag is absent or when there are no channels left over.
            // For RGB with alpha, extras and 6 channels total, it is 6 - 4 = 2.
            int extraChannelCount = totalChannelCount - ColorAlphaChannelCount;

            if(!ContainsExtra || 0 >= extraChannelCount)
                return 0;

            return extraChannelCount;
        }

        //***********************************************************************
        /// <summary>
        /// Retrieves the number of extra channels.
        /// </summary>
        /// <param name="channels">
        /// An array representing the color space to be checked.
        /// </param>
        /// <remarks>
        /// <para>Essentially this method subtracts the number of color and alpha
        /// channels from totalChannelCount.</para>
        /// </remarks>
        //***********************************************************************
        public int GetExtraChannelCount(int[] channels)
        {
            return GetExtraChannelCount(channels.Length);
        }

        //***********************************************************************
        /// <summary>
        /// Checks whether <see cref="Value"/> holds a valid color space.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>
        /// <para><b>true</b> if <see cref="Value"/> holds a valid color space;
        /// <b>false</b> otherwise.</para>
        /// </returns>
        /// <remarks>
        /// <para>A separate alpha cannot be used with the CMYK and Lab 
        /// color spaces.</para>
        /// </remarks>
        //***********************************************************************
        public static bool IsWellFormed(ImGearColorSpaceIDs value)
        {
            ImGearColorSpaceIDs lColor = value & ImGearColorSpaceIDs.ColorMask;
            // An undefined color part is rejected before the alpha flags are looked at.
            if (!Enum.IsDefined(typeof(ImGearColorSpaceIDs), lColor))
            {
                return false;
            }
            
            bool lAlpha = (value & ImGearColorSpaceIDs.A) != 0;
            bool lPreMult = (value & ImGearColorSpaceIDs.P) != 0;

            // With no alpha flag set, any defined color is valid.
            if(!(lAlpha || lPreMult))
                return true;

            // A and P together are rejected, because one alpha channel cannot be both separate and
            // premultiplied.
            if(lAlpha & lPreMult)
                return false;

            // Only gray and RGB may carry alpha of either kind.
            return ((ImGearColorSpaceIDs.Gy == lColor) || 
                    (ImGearColorSpaceIDs.RGB == lColor));
        }

        /// <summary>
        /// Returns whether the ColorSpace is monochomatic.
        /// </summary>
        internal static bool ColorIsMonochomatic(ImGearColorSpace theColorSpace)
        {
            // This compares the whole value, so gray with an alpha or Ex flag set does not count
            // as monochromatic.
            return ((theColorSpace.Value == ImGearColorSpaceIDs.Gy) ||
                    (theColorSpace.Value == ImGearColorSpaceIDs.I) ||
                    (theColorSpace.Value == ImGearColorSpaceIDs.Ex));
        }

        /// <summary>
        /// Determines whether after splitting channels array into two parts
        /// the first portion (indexed prefix) has valid format. The format of
        /// the indexed prefix should be <b>cc.....cc[a][ee...eee]</b>, where
        /// <b>cc..cc</b> represents a serial of color channels, <b>[a]</b>
        /// denotes an optional alpha channel, and <b>[ee..eee]</b> denotes
        /// an optional extra channel. The combination of color, alpha, and
        /// extra values determines color space for raster image.
        /// </summary>
        internal static bool ChannelsHaveValidFormat(ImGearColorSpace colorSpace, int[] channels)
        {
            int nColorAlpha = colorSpace.ColorAlphaChannelCount;
            int nExtra = colorSpace.GetExtraChannelCount(channels);

            // The array must match exactly, and an Ex color space needs at least one extra
            // channel.
            if(channels.Length != (nColorAlpha + nExtra) || 
               (colorSpace.ContainsExtra && nExtra == 0))
            {
                return false;
            }

            int iColors = colorSpace.ColorChannelCount;

            // Walks the color channels from the last one down to index 0, checking each against
            // the depth limit for this color type.
            while(0 != iColors--)
            {
                if(channels[iColors] > Utils.MaxChannelDepth(colorSpace.Color))
                    return false;
            }

            // All-zero depths mean a black-and-white layout, and that is accepted only for
            // monochromatic spaces.
            return (0 != DepthUtils.GetMaxDepth(channels)) || 
                   ColorIsMonochomatic(colorSpace);
        }
    }
}
