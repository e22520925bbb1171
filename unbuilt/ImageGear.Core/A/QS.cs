/*
 * Factory and unsigned routines that convert one pixel of a color space to 8-bit RGB, written
 * blue, green and red at dst offsets 0, 1 and 2. W reduces the color space id to a base id and
 * prefers a profile-based HT routine where profiles are enabled. Otherwise it takes a fixed
 * routine for that base id and finally the NONE routine, so it does not return null. The HLS and
 * LAB routines compute in floating point and clamp through V.
 */
using ImageGear.Core;

namespace A {
	//----------------------------------------------------------------------------
	//                   UNSIGNED ROUTINES
	//----------------------------------------------------------------------------

    internal abstract class QS : PS {
		static QS() {
		}

		public QS(ImageGear.Core.ImGearColorSpaceIDs colorSpace) : base(colorSpace, false) {
		}

		public static PS W(ImageGear.Core.ImGearColorSpaceIDs colorSpace) {
			// Get the base ID
            int baseId = ((int) colorSpace) & 0xFF;
			// The four alpha ids keep their full value minus bit 0x400, not just the low byte.
			if (colorSpace == ImageGear.Core.ImGearColorSpaceIDs.RGBA || colorSpace == ImageGear.Core.ImGearColorSpaceIDs.RGBPA || colorSpace == ImageGear.Core.ImGearColorSpaceIDs.RGBAEx || colorSpace == ImageGear.Core.ImGearColorSpaceIDs.RGBPAEx)
				baseId = ((int)colorSpace) & ~0x400;

			// Check the profiles first
			PS routine = null;
			if (ImageGear.Core.ImGearColorProfileManager.EnableProfiles) {
				switch (baseId) {
					// GetProfileRoutine has no LAB case, so LAB always reaches HT.DB here.
					case (int)ImageGear.Core.ImGearColorSpaceIDs.LAB:
						routine = QS.GetProfileRoutine(ImageGear.Core.ImGearColorSpaceIDs.LAB);
						if (null == routine)
							routine = HT.DB(ImageGear.Core.ImGearColorSpaceIDs.LAB);
						break;
					case (int)ImageGear.Core.ImGearColorSpaceIDs.CMYK:
						routine = QS.GetProfileRoutine(ImageGear.Core.ImGearColorSpaceIDs.CMYK);
						if (null == routine)
							routine = HT.DB(ImageGear.Core.ImGearColorSpaceIDs.CMYK);
						break;
				}
			}

			// No profiles used
			if (null == routine) {
				// Ids with no case get the NONE routine SS, whose conversion leaves dst untouched.
				routine = QS.CreateRoutine((ImageGear.Core.ImGearColorSpaceIDs) baseId);
				if (null == routine) {
					routine = QS.CreateRoutine(ImageGear.Core.ImGearColorSpaceIDs.NONE);
				}
			}
			return routine;
		}

		//  Returns the routine for the given color space and profile.
		public static PS W(ImageGear.Core.ImGearColorSpaceIDs colorSpace, ImageGear.Core.ImGearColorProfile profile) {
			if (!ImageGear.Core.ImGearColorProfileManager.EnableProfiles || null == profile) {
				return QS.W(colorSpace);
			}
			// Get the base ID
            int baseId = ((int) colorSpace) & 0xFF;
			if (colorSpace == ImageGear.Core.ImGearColorSpaceIDs.RGBA || colorSpace == ImageGear.Core.ImGearColorSpaceIDs.RGBPA || colorSpace == ImageGear.Core.ImGearColorSpaceIDs.RGBAEx || colorSpace == ImageGear.Core.ImGearColorSpaceIDs.RGBPAEx)
				baseId = ((int)colorSpace) & ~0x400;

			// Find the closest routine with a profile
			PS routine = QS.GetProfileRoutine((ImageGear.Core.ImGearColorSpaceIDs) baseId);
			if (null != routine) {
				HT profileRoutine = (HT) routine;
				if (profileRoutine.EB(profile)) {
					return profileRoutine;
				}
			}
			routine = HT.CB((ImageGear.Core.ImGearColorSpaceIDs) baseId, profile);
			if (null == routine) {
				return QS.W(colorSpace);
			}
			return routine;
		}

		private static PS CreateRoutine(ImageGear.Core.ImGearColorSpaceIDs colorSpace) {
			switch (colorSpace) {
				case ImageGear.Core.ImGearColorSpaceIDs.NONE:
					return new SS();
				case ImageGear.Core.ImGearColorSpaceIDs.Gy:
					return new WS();
				case ImageGear.Core.ImGearColorSpaceIDs.IHS:
					return new YS();
				case ImageGear.Core.ImGearColorSpaceIDs.HLS:
					return new ET();
				case ImageGear.Core.ImGearColorSpaceIDs.LAB:
					return new FT();
				case ImageGear.Core.ImGearColorSpaceIDs.YIQ:
					return new BT();
				case ImageGear.Core.ImGearColorSpaceIDs.CMY:
					return new CT();
				case ImageGear.Core.ImGearColorSpaceIDs.YCbCr:
					return new AT();
				case ImageGear.Core.ImGearColorSpaceIDs.YUV:
					return new ZS();
				case ImageGear.Core.ImGearColorSpaceIDs.CMYK:
					return new DT();
				case ImageGear.Core.ImGearColorSpaceIDs.RGB:
					return new TS();
				case ImageGear.Core.ImGearColorSpaceIDs.RGBA:
					return new US();
				case ImageGear.Core.ImGearColorSpaceIDs.RGBPA:
					return new VS();
				default:
					return null;
			}
		}

		private static PS GetProfileRoutine(ImageGear.Core.ImGearColorSpaceIDs colorSpace) {
			switch (colorSpace) {
				case ImageGear.Core.ImGearColorSpaceIDs.RGB:
					return HT.DB(ImageGear.Core.ImGearColorSpaceIDs.RGB);
				case ImageGear.Core.ImGearColorSpaceIDs.CMYK:
					return HT.DB(ImageGear.Core.ImGearColorSpaceIDs.CMYK);
				case ImageGear.Core.ImGearColorSpaceIDs.RGBA:
					return HT.DB(ImageGear.Core.ImGearColorSpaceIDs.RGBA);
				case ImageGear.Core.ImGearColorSpaceIDs.RGBPA:
					return HT.DB(ImageGear.Core.ImGearColorSpaceIDs.RGBPA);
				default:
					return null;
			}
		}
	}

	//  Converts a pixel value from HSL to RGB
	internal class ET : QS {
		public ET() : base(ImageGear.Core.ImGearColorSpaceIDs.HLS) {
		}

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			// The hue byte spans 0 to 360 degrees, and lightness and saturation span 0 to 1.
			double hue = ((double)src[srcIndex + 0] / 255.0) * (3.0 * 120.0);
			double lightness = (double)src[srcIndex + 1] / 255.0;
			double saturation = (double)src[srcIndex + 2] / 255.0;

			double max;
			if (lightness <= 0.5)                              // calculates the MIN
				max = lightness * (1.0 + saturation);          // component for the
			else                                               // RGB out using HLS
				max = lightness + saturation - lightness * saturation;  //->RGB transformation
			// Every output channel lies between min and max. For example, src 0, 128, 255 gives
			// max 1.0 and min 0.004, so red is 255 and green and blue are 1.
			double min = 2.0 * lightness - max;

			if (0.0 == saturation) {
				dst[dstIndex + 2] = dst[dstIndex + 1] = dst[dstIndex + 0] = this.V((lightness) * 255.0);
			} else {
				// Red samples 120 degrees ahead of the hue and blue 120 behind.
				dst[dstIndex + 2] = this.V(HueToValue(min, max, hue + 120.0) * 255.0);
				dst[dstIndex + 1] = this.V(HueToValue(min, max, hue) * 255.0);
				dst[dstIndex + 0] = this.V(HueToValue(min, max, hue - 120.0) * 255.0);
			}
		}

		//  Calculates the intermediary RGB result
		private static double HueToValue(double min, double max, double hue) {
			// One wrap suffices because S passes hues only from -120 to 480.
			if ((3.0 * 120.0) <= hue) {
				hue -= (3.0 * 120.0);
			} else if (0.0 > hue) {
				hue += (3.0 * 120.0);
			}
			// The value rises from min to max over 0 to 60 degrees, holds max to 180, falls to min
			// by 240 and stays there.
			if (hue < 60.0) {
				return min + (max - min) * hue / 60.0;
			} else if (hue < 3.0 * 60.0) {
				return max;
			} else if (hue < 2.0 * (3.0 * 120.0) / 3.0) {
				return min + (max - min) * (2.0 * (3.0 * 120.0) / 3.0 - hue) / 60.0;
			} else {
				return min;
			}
		}
	}

	//  Converts a pixel value from LAB to RGB
	internal class FT : QS {
		public FT() : base(ImageGear.Core.ImGearColorSpaceIDs.LAB) {
		}

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			//  Component values for LAB have the range:
			//  L: [0, 100]  A: [-128, 128]  B: [-128, 128]
			//  Need to normalize A and B: 
			//  (-128 is cast to 255 as an unsigned byte)
			double lightness = 100.0 * (double)src[srcIndex] / 255.0;
			// A and B become roughly -128.5 to 127.5 by centering at 128 and scaling by 256/255.
			double a = ((double)(src[srcIndex + 1] - 128) * (1 << 8)) / 255.0;
			double b = ((double)(src[srcIndex + 2] - 128) * (1 << 8)) / 255.0;

			// Inverts the L*a*b* formulas to XYZ, scales X by 0.951 and Z by 1.089, then applies a
			// 3x3 matrix to get RGB.
			double fy = (lightness + 16.0) / 116.0;
			double y = ToXyz(fy);
			double x = ToXyz(a / 500.0 + fy) * 0.951;
			double z = ToXyz(fy - b / 200.0) * 1.089;

			double red = (3.063 * x) + (-1.393 * y) - (0.476 * z);
			double green = (-0.969 * x) + (1.876 * y) + (0.042 * z);
			double blue = (0.068 * x) + (-0.229 * y) + (1.069 * z);

			// Rounded and clamped: src 255, 128, 128 gives red about 1.0015, green 1.0002 and blue
			// 0.9998, hence 255, 255, 255.
			dst[dstIndex + 2] = this.V((255.0 * red) + 0.5);
			dst[dstIndex + 1] = this.V((255.0 * green) + 0.5);
			dst[dstIndex + 0] = this.V((255.0 * blue) + 0.5);
		}

		//  Calculates the interdmediary XYZ result
		private static double ToXyz(double value) {
			// Cube above the threshold and a linear segment below it, inverting the L*a*b*
			// companding function.
			if (value <= 0.206893034423) {
				return ((value - (16.0 / 116.0)) / 7.787);
			}
			return (value * value * value);
		}
	}
}
