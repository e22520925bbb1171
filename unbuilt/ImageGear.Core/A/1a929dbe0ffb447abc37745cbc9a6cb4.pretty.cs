/*
 * Picks the LI implementation for a pixel type. The B, C and D values of HDB.GDB give XI, YI or
 * ZI, built either from a bare channel count or from a converter that supplies the count, so the C
 * case yields a short-sample buffer. Any other value is reported as an invalid pixelType, and null
 * is returned if that call comes back.
 */
using ImageGear.Core;

namespace A
{
	internal sealed class WI
	{
		private WI()
		{
		}

		public static LI A(HDB.GDB pixelType, int channelCount)
		{
			switch (pixelType)
			{
			case HDB.GDB.B:
				return new XI(channelCount);
			case HDB.GDB.C:
				return new YI(channelCount);
			case HDB.GDB.D:
				return new ZI(channelCount);
			default:
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "pixelType", (int)pixelType);
				break;
			}
			return null;
		}

		public static LI A(HDB.GDB pixelType, FR converter)
		{
			switch (pixelType)
			{
			case HDB.GDB.B:
				return new XI(converter);
			case HDB.GDB.C:
				return new YI(converter);
			case HDB.GDB.D:
				return new ZI(converter);
			default:
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "pixelType", (int)pixelType);
				break;
			}
			return null;
		}
	}
}
