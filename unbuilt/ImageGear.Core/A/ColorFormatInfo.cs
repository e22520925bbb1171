/*
 * Holds a color space and per-channel bit depths, taken either from a DIB or from the caller.
 */
using ImageGear.Core;

namespace A
{
	internal class ColorFormatInfo
	{
		public ImGearColorSpace ColorSpace;
		public int[] ChannelDepths;

    public ColorFormatInfo(ImGearDIB dib)
    {
      ColorSpace = dib.ColorSpace;
      // Cloning gives this object its own depth array. The second constructor stores the caller's
      // array as is.
      ChannelDepths = (int[]) dib.ChannelDepths.Clone();
    }

		public ColorFormatInfo(ImGearColorSpace colorSpace, int[] channelDepths)
		{
			this.ColorSpace = colorSpace;
			this.ChannelDepths = channelDepths;
		}
	}
}
