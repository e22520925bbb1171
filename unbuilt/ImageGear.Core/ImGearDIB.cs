using ImageGear.Core;
using System;
using ImageGear.Core.Internal;

namespace ImageGear.Core
{
	/// <summary>
	/// Base class for all bitmap (dib) classes. 
	/// </summary>
	/// <remarks>
	/// <para>ImGearDIB is a base class for all classes that support
    /// different dib's.</para>
	/// </remarks>
	public abstract class ImGearDIB: ICloneable
	{
		/// <summary>
		/// Image width in pixels.
		/// </summary>
		protected int                   m_Width;
		/// <summary>
		/// Image height in pixels
		/// </summary>
		protected int                   m_Height;
		/// <summary>
		/// Colors depth 
		/// </summary>
		protected ImGearColorSpace      m_ColorSpace;
		/// <summary>
		/// Image Bit Depth
		/// </summary>
		protected int                   m_BitDepth;
		/// <summary>
		/// Channels bit depth
		/// </summary>
		protected int[]                 m_ChannelDepths;
		/// <summary>
		/// Channels bit depth
		/// </summary>
		protected int                   m_BitsPerChannel;
		/// <summary>
		/// Specifies whether all channels are signed.
		/// </summary>
		protected bool					m_Signed;
		/// <summary>
		/// Palette
		/// </summary>
		protected ImGearRGBQuad[]       m_Palette;

		/// <summary>
		/// Information that defines an extra channel.
		/// </summary>
		protected ImGearExtraChannelInfo[] m_ExtraChannelInfo;

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.IsEmpty()">ImGearDIB.IsEmpty()</see>.
        /// </summary>
        public abstract bool IsEmpty();

        /// <summary>
        /// Checks whether this object is empty and allocates dib image buffers if 
        /// it is empty. If not empty, it does nothing.
        /// </summary>
        public abstract void AllocateImage();

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.GetImage()">ImGearDIB.GetImage()</see>.
        /// </summary>
        public abstract ImGearArrayRef GetImage();

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.GetRaster(int)">ImGearDIB.GetRaster()</see>.
        /// </summary>
        public abstract ImGearArrayRef GetRaster(int row);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.GetPixelCopy(int int)">ImGearDIB.GetPixelCopy()</see>.
        /// </summary>
        public abstract ImGearPixel GetPixelCopy(int column, int row);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.UpdatePixelFrom(int, int, ImGearDIB.Pixel)">ImGearDIB.UpdatePixelFrom()</see>.
        /// </summary>
        public abstract void UpdatePixelFrom(int column, int row, ImGearPixel pixel);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.GetRowCopy(int, int, int)">ImGearDIB.GetRowCopy()</see>.
        /// </summary>
        public abstract ImGearPixelArray GetRowCopy(int column, int row, int pixelsQty);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.UpdateRowFrom(int, int, ImGearPixelArray)">ImGearDIB.UpdateRowFrom()</see>.
        /// </summary>
        public abstract void UpdateRowFrom(int column, int row, ImGearPixelArray pixels);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.GetColumnCopy(int, int, int)">ImGearDIB.GetColumnCopy()</see>.
        /// </summary>
        public abstract ImGearPixelArray GetColumnCopy(int column, int row, int pixelsQty);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.UpdateColumnFrom(int, int, ImGearPixelArray)">ImGearDIB.UpdateColumnFrom()</see>.
        /// </summary>
        public abstract void UpdateColumnFrom(int column, int row, ImGearPixelArray pixels);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.GetLineCopy(int, int, int, int)">ImGearDIB.GetLineCopy()</see>.
        /// </summary>
        public abstract ImGearPixelArray GetLineCopy(int startColumn, int startRow, int endColumn, int endRow);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.UpdateLineFrom(int, int, int, int, ImGearPixelArray)">ImGearDIB.UpdateLineFrom()</see>.
        /// </summary>
        public abstract void UpdateLineFrom(int startColumn, int startRow, int endColumn, int endRow, ImGearPixelArray pixels);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.GetAreaCopy(int, int, int, int)">ImGearDIB.GetAreaCopy()</see>.
        /// </summary>
        public abstract ImGearPixelArray GetAreaCopy(int startColumn, int startRow, int endColumn, int endRow);

        /// <summary>
        /// See <see cref="ImageGear.Core.ImGearDIB.UpdateAreaFrom(int, int, int, int, ImGearPixelArray)">ImGearDIB.UpdateAreaFrom()</see>.
        /// </summary>
        public abstract void UpdateAreaFrom(int startColumn, int startRow, int endColumn, int endRow, ImGearPixelArray pixels);

        /// <summary>
        /// See <see cref="ImGearDIB.CopyImageTo"/>
        /// </summary>
        protected abstract void CopyImageTo(ImGearDIB dib);

        /// <summary>
        /// Image resolution.
        /// </summary>
	    protected IImGearResolution m_ImageResolution = new ImGearResolution(ImGearResolutionUnits.INCHES);

        protected ImGearDIB(int width, int height, 
                            ImGearColorSpace colorSpace, int[] channels)
        {
            this.m_Width         = width;
            this.m_Height        = height;
            this.m_ColorSpace    = colorSpace;
            // The channel depths are cloned here, so a caller changing its array later does not
            // change this DIB.
            this.m_ChannelDepths = (int[])channels.Clone();
            this.m_BitsPerChannel = Utils.ChannelsBitsPerChannel(Utils.MaxChannelDepth(channels));
            this.m_BitDepth      = Utils.ChannelsBitDepth(channels);
        }

        /// <summary>
        /// Width of the DIB in pixels.
        /// </summary>
        public int Width
        {
            get
            {
                return m_Width;
            }
        }

        /// <summary>
        /// Height of the DIB in pixels.
        /// </summary>
        public int Height
        {
            get
            {
                return m_Height;
            }
        }

        /// <summary>
        /// <para>
        /// Color space object (<see cref="ImGearColorSpace"/> object) that
        /// encapsulates the types of color channels within the image.
        /// </para>
        /// </summary>
        /// <remarks> 
        /// For example, an RGB image has its color types set to RGB,
        /// and has no alpha or non-color channels at the end.
        /// </remarks>
        public ImGearColorSpace ColorSpace
        {
            get
            {
                return m_ColorSpace;
            }
        }

        /// <summary>
        /// Total bit depth of this image.
        /// </summary>
        public int BitDepth 
        {
            get
            {
                return m_BitDepth;
            }
        }

        /// <summary>
        /// Recomputes the bit depth from m_ChannelDepths. It needs calling after those depths
        /// change.
        /// </summary>
        internal void UpdateBitDepth()
        {
            this.m_BitDepth = Utils.ChannelsBitDepth(m_ChannelDepths);
        }

        /// <summary>
        /// Number of channels in this image. 
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return m_ChannelDepths.Length;
            }
        }

        /// <summary>
        /// Bit depth of each channel in this image. 
        /// </summary>
        public int[] ChannelDepths
        {
            get
            {
                // Returns the internal array itself, so a caller that edits it changes this DIB
                // without updating BitDepth.
                return m_ChannelDepths;
            }
        }

        /// <summary>
        /// <para>The bit depth per each channel in this image, calculated as
        /// the bit depth of the channel containing the largest bit depth.</para>
        /// </summary>
        /// <remarks>
        /// <para>In other words, this property returns a value equal to:<br />
        /// the channel with the largest bit depth in this image / number of channels in this image.</para>
        /// </remarks>
        public int BitsPerChannel
        {
            get
            {
                return m_BitsPerChannel;
            }
        }

        /// <summary>
        /// Returns or assigns signed representation of this image. 
        /// </summary>
        /// <exception cref="ImGearException">
        /// <para>An attempt to assign signed property to a black and white
        /// raster image or to a raster image with more than one channel.</para>
        /// </exception>
        public bool Signed
        {
            get
            {
                return m_Signed;
            }
            set
            {
                // Only signed=true is restricted. Clearing the flag is always allowed.
                if(value)
                {
                    if(this is ImGearDIBBlackWhite)
                    {
                        ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "value", 0, 0);
                    }

                    if(this.ChannelCount > 1)
                    {
                        ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "value", this.ChannelCount, 0);
                    }
                }
                m_Signed = value;
            }
        }

        /// <summary>
        /// <para>The color palette for this image.</para>
        /// </summary>
        /// <remarks>
        /// The color pallette is only supported for indexed images.
        /// </remarks>
        public ImGearRGBQuad[] Palette
        {
            get
            {
                return m_Palette;
            }
            set
            {
                m_Palette = value;
            }
        }

        /// <summary>
        /// Image resolution for this DIB image.
        /// </summary>
        public IImGearResolution ImageResolution
        {
            get
            {
                return m_ImageResolution;
            }
            set
            {
                // Only the concrete ImGearResolution is accepted, because Resolution_X and
                // Resolution_Y cast to it.
                if(!(value is ImGearResolution))
                {
                    ImGearException.ThrowError(ImGearErrorCodes.INVALID_TYPE);
                }
                m_ImageResolution = value;
            }
        }

        /// <summary>
        /// <para>An array of objects that contain information about each extra channel.</para>
        /// </summary>
        /// <remarks>
        /// <para>Set to null if the image does not have an extra, non-color data channel 
        /// such as shadow channels or non-visible data channels.</para>
        /// </remarks>
        public ImGearExtraChannelInfo[] ExtraChannelInfo
        {
            get
            {
                return m_ExtraChannelInfo;
            }
            set
            {
                m_ExtraChannelInfo = value;
            }
        }
        /// <summary>
        /// <para>Creates a new copy of the image object.</para> 
        /// </summary>
        /// <returns>
        /// A clone of the <see cref="ImGearDIB"> image object</see>.
        /// </returns>
        public ImGearDIB Clone()
        {
            // An empty source yields an empty clone, and the pixel copy is skipped.
            bool needToCopyImageBuffer = !IsEmpty();
            ImGearDIB result = NewFromType(m_Width, m_Height,
                                           m_ColorSpace,
                                           m_ChannelDepths,
                                           needToCopyImageBuffer);
            
            // Properties are copied before the pixels. CopyImage needs both DIBs to have the same
            // type, and NewFromType picks that type from the same inputs.
            CopyProperties(result, this);

            if(needToCopyImageBuffer)
                CopyImage(result, this);

            return result;
        }

        //=Public=ICloneable=Implmentation===================================
        //***********************************************************************
        /// <summary>
        /// Creates a new copy of the image object.
        /// </summary>
        //***********************************************************************
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        internal int Resolution_X()
        {
            ImGearResolution tempRes = (ImGearResolution)this.ImageResolution;
            // This converts the shared resolution object in place, so the DIB's stored units
            // become inches as a side effect.
            tempRes.ConvertUnits(ImGearResolutionUnits.INCHES);
            // The ratio is rounded to the nearest integer, so 1447/5 = 289.4 gives 289. A zero
            // denominator produces infinity or NaN before the int cast.
            return (int)(((double)tempRes.XNumerator / (double)tempRes.XDenominator) + 0.5);
        }

        internal int Resolution_Y()
        {
            ImGearResolution tempRes = (ImGearResolution)this.ImageResolution;
            tempRes.ConvertUnits(ImGearResolutionUnits.INCHES);
            return (int)(((double)tempRes.YNumerator / (double)tempRes.YDenominator) + 0.5);
        }

        internal ImGearRectangle DIBRect()
        {
            return new ImGearRectangle(this.Width, this.Height);
        }

        internal void ValidateRange(int column, int row)
        {
            // Valid columns run from 0 to Width-1 and valid rows from 0 to Height-1.
            if(0 > column || m_Width <= column)
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "column", column);

            if(0 > row || m_Height <= row)
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "row", row);
        }

        //***********************************************************************
        /// <summary>
        /// Returns new DIB image with the specified features. Channel count and
        /// channel depths are not necessarily equal to corresponding values
        /// returned for created color space. In general, extra channels may be 
        /// allocated for the color space. 
        ///   The returned object is initialized using image
        /// related properties, including bit depth and is ready to use,
        /// unless an error accrues. The returned object may be interpreted by
        /// ImGear as normal DIB without transforming it into "true" image type,
        /// unless the object is explicitly converted to the corresponding class.
        ///   NewFromType can be used in all cases when a new N-channel
        /// image is required.
        /// </summary>
        /// <param name="width"> Width of the raster image. </param>
        /// <param name="height"> Height of the raster image. </param>
        /// <param name="colorSpace"> Specifies number and type of channels
        /// to be allocated for the returned image.  </param>
        /// <param name="channels"> Number of bits in each channel. </param>
        //***********************************************************************
        internal static ImGearDIB NewFromType(int width, int height,
                                              ImGearColorSpace colorSpace, 
                                              int[] channels,
                                              bool useEmptyImage)
        {
            ImGearLicense.VerifyDependency(ImGearLicenseFeature.CORE,
                                           "ImGearDIB");

            if(null == channels)
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "channels");
            }

            // When every channel depth is zero, a black-and-white DIB is built and the channels
            // array is not passed on.
            if(0 == DepthUtils.GetMaxDepth(channels))
	        {
                return new ImGearDIBBlackWhite(width, height, colorSpace, useEmptyImage);
            }

            return new ImGearDIBGeneric(width, height, colorSpace, channels, useEmptyImage);
        }

        //***********************************************************************
        /// <summary>
        /// Copies all other properties from RHS to LHS including image
        /// resolution, palette and signed representation.
        /// </summary>
        //***********************************************************************
        internal static void CopyProperties(ImGearDIB lhs, ImGearDIB rhs)
        {
            if(rhs.Palette != null)
            {
                lhs.Palette = (ImGearRGBQuad[])rhs.Palette.Clone();
            }

            // The resolution object is shared between the two DIBs, not cloned, so converting its
            // units on one DIB affects the other.
            lhs.ImageResolution = rhs.ImageResolution;

            lhs.m_Signed = rhs.m_Signed;

            // only IF both images contain extras, copy them....
            if(lhs.ColorSpace.ContainsExtra && rhs.ColorSpace.ContainsExtra)
            {
                if(rhs.ExtraChannelInfo != null)
                {
                    ImGearExtraChannelInfo[] array = (ImGearExtraChannelInfo[])rhs.ExtraChannelInfo.Clone();

                    // The element array is cloned and then each entry is deep-cloned, so the two
                    // DIBs share no extra channel info objects.
                    for(int i=array.Length; i-- != 0; )
                    {
                        array[i] = rhs.ExtraChannelInfo[i].Clone();
                    }

                    lhs.ExtraChannelInfo = array;
                }
            }
        }

        //***********************************************************************
        /// <summary>
        /// Copies pixel array of one bitmap to another bitmap. Both bitmaps must
        /// be same type and size.
        /// </summary>
        /// <param name="lhs"> Target bitmap. </param>
        /// <param name="rhs"> Source bitmap. </param>
        /// <exception cref="ImGearException">
        /// <para> An attempt to work with images of different types. </para>
        /// <para> An attempt to work with images of different size. </para>
        /// </exception>
        //***********************************************************************
        internal static void CopyImage(ImGearDIB lhs, ImGearDIB rhs)
        {
            if(!lhs.GetType().Equals(rhs.GetType()))
            {
                ImGearException.ThrowError(ImGearErrorCodes.INVALID_TYPE, "LHS and RHS image objects should have same type");
            }

            if(lhs.m_Width != rhs.m_Width || lhs.m_Height != rhs.m_Height)
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "LHS and RHS image should have same size");
            }

            // The copy goes from rhs into lhs, through the source's own override.
            rhs.CopyImageTo(lhs);
        }
    }
}
