/*
 * Describes a pixel layout as a color space, per-channel bit depths, total bits per pixel, a
 * canvas object and display flags. One constructor fills a single per-channel depth into every
 * channel and then derives or checks the total. Another takes explicit depths and sums them.
 * Invalid combinations are raised through ImGearException.ThrowError.
 */
using System;
using ImageGear.Core;

namespace A
{
	internal class PixelLayout
	{
		/// <summary>
		/// These all-false flags are passed in by the four-argument constructor.
		/// </summary>
		public static
		DisplayFlags DefaultFlags = new DisplayFlags() {
			PropertySettings = false,
			MonochromeSettings = false
		};

		public ImGearColorSpace ColorSpace;
		public int[] ChannelDepths;
		public int BitsPerPixel;		
		public object Canvas;
		public DisplayFlags Flags;

		public PixelLayout(
			ImGearColorSpaceIDs colorSpaceId, 
			int bitsPerChannel, int bitsPerPixel, 
			object canvas) 
		: this(colorSpaceId, bitsPerChannel, bitsPerPixel, canvas, DefaultFlags) {}

		public PixelLayout(  
			ImGearColorSpaceIDs colorSpaceId, 
    		int bitsPerChannel, int bitsPerPixel, 
			object canvas, DisplayFlags prop) {
			
      // Both values must be non-negative, and at least one must be nonzero.
      if (bitsPerChannel < 0 || bitsPerPixel < 0)
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE);
			if (bitsPerChannel == 0 && bitsPerPixel == 0)
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE);
        this.ColorSpace = new ImGearColorSpace(colorSpaceId);
			// A nonzero per-channel depth is written into each of the size entries returned by
			// GZ.B.
			if ( bitsPerChannel != 0 ) {
				int size = GZ.B(this.ColorSpace);
				this.ChannelDepths = new int[size];
				for(int n = 0; (n < size); n++)
					this.ChannelDepths[n] = bitsPerChannel;

        // A zero total is derived: 8 bits with size 3 gives 24. A given total below that product
        // is rejected, while a larger one is kept.
        if (bitsPerPixel == 0)
					bitsPerPixel = bitsPerChannel * size;
        else if (bitsPerPixel < bitsPerChannel * size)
					ImGearException.ThrowError(ImGearErrorCodes.VALUES_ARE_INCOMPATIBLE);
			}
      else if (GZ.D(this.ColorSpace) > bitsPerPixel)
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE);
      this.BitsPerPixel = bitsPerPixel;
      this.Canvas = canvas;
      this.Flags = prop;
		}

		public PixelLayout(  
			ImGearColorSpaceIDs colorSpaceId, 
			int[] bitsPerChannel,
			object canvas, DisplayFlags prop) {
      this.ColorSpace = new ImGearColorSpace(colorSpaceId);
			int size = GZ.B(this.ColorSpace);
			// The array length must match GZ.B's size. The array is stored without copying.
			if ( size != bitsPerChannel.Length )
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE);
			this.ChannelDepths = bitsPerChannel;
			this.BitsPerPixel = 0;
			// The total is the sum of the depths, so {5, 6, 5} gives 16.
			for(int n = 0; (n < size); n++)
				this.BitsPerPixel += this.ChannelDepths[n];
      this.Canvas = canvas;
      this.Flags = prop;
		}
	}
}
