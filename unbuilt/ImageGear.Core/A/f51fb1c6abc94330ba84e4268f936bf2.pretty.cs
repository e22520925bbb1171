/*
 * Picks the LI for a pixel type. The B, C and D values of HDB.GDB give BJ, CJ or DJ, built from a
 * channel count or from a converter that supplies the count, so the B case yields a byte buffer
 * over int targets. Any other value is reported as an invalid pixelType.
 */
using ImageGear.Core;

namespace A
{
	internal sealed class AJ
	{
		private AJ()
		{
		}

		public static LI A(HDB.GDB pixelType, int channelCount)
		{
			switch (pixelType)
			{
			case HDB.GDB.B:
				return new BJ(channelCount);
			case HDB.GDB.C:
				return new CJ(channelCount);
			case HDB.GDB.D:
				return new DJ(channelCount);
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
				return new BJ(converter);
			case HDB.GDB.C:
				return new CJ(converter);
			case HDB.GDB.D:
				return new DJ(converter);
			default:
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "pixelType", (int)pixelType);
				break;
			}
			return null;
		}
	}
}
