/*
 * Allocates Data from the bit depths and bits per pixel only when the flags' PropertySettings is
 * set. Otherwise Data keeps its default value.
 */
using ImageGear.Core;

namespace A
{
	internal struct DisplayBuffer
	{
		public ImGearArrayRef Data;
    
    public static DisplayBuffer Initialize(DisplayFlags stib, int[] bitDepths, int bitsPerPixel) {
			DisplayBuffer lopt = new DisplayBuffer();    
      if (stib.PropertySettings) {
        lopt.Data = HDB.L(bitDepths, bitsPerPixel);
			}
			return lopt;
		}
	}
}
