using ImageGear.Core;

namespace A {
	internal abstract class RS : PS {
		//  Returns the cached routine for the given color space.
		public static RS W(ImageGear.Core.ImGearColorSpaceIDs colorSpace) {
			// Only the low byte indexes H; any empty slot returns H[0].
			int index = (int)colorSpace & 0xFF;
			if (H[index] == null) {
				return H[0];
			}
			return H[index];
		}

		//----------------------------------------------------------------------------

		static protected RS[] H;

		//-------------------------------------

		public RS(ImageGear.Core.ImGearColorSpaceIDs colorSpace) : base(colorSpace, true) {
		}
		
		static RS() {
			// The table holds only index 2 here; every other slot, including 0, stays null, so W
			// returns null for them.
			H = new RS[255];
			H[2] = new XS();
		}
	}

	//  To be used for invalid types of file, e.g. a 16-bit image containing
	//  only 3 bands (should have 4 bands if it were one)
	internal class SS : QS {
		public SS() : base(ImageGear.Core.ImGearColorSpaceIDs.NONE) {
		}

		/// <summary>
		/// Leaves dst unchanged, so callers see whatever it held before.
		/// </summary>
		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
		}
	}

	//  Converts a pixel value in RGB to RGB (BGR)
	internal class TS : QS {
		public TS() : base(ImageGear.Core.ImGearColorSpaceIDs.RGB) {
		}

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			// Source is RGB and destination BGR, so red and blue swap places.
			dst[dstIndex + 2] = src[srcIndex + 0];
			dst[dstIndex + 1] = src[srcIndex + 1];
			dst[dstIndex + 0] = src[srcIndex + 2];
		}
	}

	//  Converts a pixel value in RGBA to RGB (BGR)
	internal class US : QS {
		public US() : base(ImageGear.Core.ImGearColorSpaceIDs.RGBA) {
		}

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			// Blends over the background G, which must be set before use; +128 rounds the division
			// by 255.
			uint alpha = src[srcIndex + 3];
			uint inverse = 255 - alpha;

			// Example: alpha 0 gives the background color exactly, alpha 255 the source color.
			dst[dstIndex + 2] = (byte) ((128 + inverse * G.Red + alpha * src[srcIndex + 0]) / 255);
			dst[dstIndex + 1] = (byte) ((128 + inverse * G.Green + alpha * src[srcIndex + 1]) / 255);
			dst[dstIndex + 0] = (byte) ((128 + inverse * G.Blue + alpha * src[srcIndex + 2]) / 255);
		}
	}
	//  Converts a pixel value in RGBPA to RGB
	internal class VS : QS {
		public VS() : base(ImageGear.Core.ImGearColorSpaceIDs.RGBPA) {
		}

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			//  Calculate the background pixel value
			uint inverse = 255u - src[srcIndex + 3];
			dst[dstIndex + 2] = this.V(src[srcIndex + 0] + ((128 + (int)(inverse * G.Red)) / 255));
			dst[dstIndex + 1] = this.V(src[srcIndex + 1] + ((128 + inverse * G.Green) / 255));
			dst[dstIndex + 0] = this.V(src[srcIndex + 2] + ((128 + (int)(inverse * G.Blue)) / 255));
		}
	}

	//  Converts a pixel value in grayscale to RGB
	internal class WS : QS {
		public WS() : base(ImageGear.Core.ImGearColorSpaceIDs.Gy) {
		}

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			dst[dstIndex + 2] = dst[dstIndex + 1] = dst[dstIndex + 0] = src[srcIndex + 0];
		}
	}

	//  Converts a pixel value in centered grayscale to RGB
	//  Primarily used when displaying images in signed grayscale mode
	internal class XS : RS {
		public XS() : base(ImageGear.Core.ImGearColorSpaceIDs.Gy) {
		}

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			// Adding 128 wraps in byte arithmetic, so signed -128..127 maps onto 0..255.
			dst[dstIndex + 2] = dst[dstIndex + 1] = dst[dstIndex + 0] = (byte) (src[srcIndex + 0] + 128);
		}
	}

	//  Converts a pixel value in IHS to RGB
	internal class YS : QS {
		public YS() : base(ImageGear.Core.ImGearColorSpaceIDs.IHS) {
		}

		//----------------------------------------------

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {

			//  Component values of IHS are in the range:
			//  I: [0, 1]  H: [0, 360]  S: [0, 1]
			//  Calculate input component fractional values
			double lfrI = src[srcIndex + 0] / 255.0;
			// Hue is converted to degrees and passed through ICB.H before Cos and Sin.
			double lfrH = ICB.H(360 * (double)src[srcIndex + 1] / 255.0);
			double lfrS = src[srcIndex + 2] / 255.0;

			//  Calculate intermediate values
			double lfrSCosH = lfrS * Math.Cos(lfrH);
			double lfrSSinH = lfrS * Math.Sin(lfrH);

			//  Calculate output RGB values
			double lfrR = 255.0 * (lfrI - 0.4082482904639 * lfrSCosH + 1.224744871392 * lfrSSinH);
			double lfrG = 255.0 * (lfrI - 0.4082482904639 * lfrSCosH - 1.224744871392 * lfrSSinH);
			double lfrB = 255.0 * (lfrI + 0.8164965809277 * lfrSCosH);

			//  Write output pixels	
			dst[dstIndex + 2] = this.V(lfrR);
			dst[dstIndex + 1] = this.V(lfrG);
			dst[dstIndex + 0] = this.V(lfrB);
		}
	}

	//  Converts a pixel value in YUV to RGB
	internal class ZS : QS {
		public ZS() : base(ImageGear.Core.ImGearColorSpaceIDs.YUV) {
		}

		//----------------------------------------------

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			//  Component values of YUV are in the range:
			// [0, 255]
			//  Input values are a fixed point approximation
			int y = src[srcIndex + 0];
			int u = src[srcIndex + 1] - 128;
			int v = src[srcIndex + 2] - 128;

			//  Calculate output RGB values
			//  Write output pixels	
			dst[dstIndex + 2] = this.V((1000 * y + 1140 * v) / 1000);
			dst[dstIndex + 1] = this.V((1000 * y - 394 * u - 581 * v) / 1000);
			dst[dstIndex + 0] = this.V((1000 * y + 2028 * u) / 1000);
		}
	}

	//  Converts a pixel value in YCbCr to RGB
	internal class AT : QS {
		public AT() : base(ImageGear.Core.ImGearColorSpaceIDs.YCbCr) {
		}

		//----------------------------------------------

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			//  Component values of YCbCr are in the range:
			//  Y: [0, 255]  Cb: [-128, 127]  Cr: [-128, 127]
			//  Input values are fixed point approximation using 
			//  the format: x * 1000 - 128)
			//  Calculate output RGB values: trying to minimise
			//  conversion costs
			int y = src[srcIndex + 0];
			int cb = src[srcIndex + 1] - 128;
			int cr = src[srcIndex + 2] - 128;

			//  Write output pixels	
			dst[dstIndex + 2] = this.V((1000 * y + 1402 * cr) / 1000);
			dst[dstIndex + 1] = this.V((1000 * y - 344 * cb - 714 * cr) / 1000);
			dst[dstIndex + 0] = this.V((1000 * y + 1772 * cb) / 1000);
		}
	}

	//  Converts a pixel value in YIQ to RGB
	internal class BT : QS {
		public BT() : base(ImageGear.Core.ImGearColorSpaceIDs.YIQ) {
		}

		//----------------------------------------------

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			//  Component values of YIQ are in the range:
			//  Y: [0, 255]  I: [-128, 127]  Q: [-128, 127]
			//  Input values are fixed point apprpoximation
			//  using format x * 1000 - 128
			//  Calculate output RGB values: trying to minimise
			//  conversion costs
			int y = src[srcIndex + 0];
			int i = src[srcIndex + 1] - 128;
			int q = src[srcIndex + 2] - 128;

			//  Write output pixels	
			dst[dstIndex + 2] = this.V((1000 * y + 956 * i + 621 * q) / 1000);
			dst[dstIndex + 1] = this.V((1000 * y - 272 * i - 647 * q) / 1000);
			dst[dstIndex + 0] = this.V((1000 * y - 1105 * i + 1702 * q) / 1000);
		}
	}

	//  Converts a pixel value in CMY to RGB
	internal class CT : QS {
		public CT() : base(ImageGear.Core.ImGearColorSpaceIDs.CMY) {
		}

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			// CMY is the complement of RGB; result stays in range since inputs are bytes.
			dst[dstIndex + 2] = (byte) (255 - src[srcIndex + 0]);
			dst[dstIndex + 1] = (byte) (255 - src[srcIndex + 1]);
			dst[dstIndex + 0] = (byte) (255 - src[srcIndex + 2]);
		}
	}

	//  Converts a pixel value in CMYK to RGB
	internal class DT : QS {
		public DT() : base(ImageGear.Core.ImGearColorSpaceIDs.CMYK) {
		}

		public override void S(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			// K scales all channels, e.g. K 255 gives black whatever C, M and Y hold.
			uint white = 255u - src[srcIndex + 3];
			dst[dstIndex + 2] = this.V(white - (src[srcIndex + 0] * white) / 255);
			dst[dstIndex + 1] = this.V(white - (src[srcIndex + 1] * white) / 255);
			dst[dstIndex + 0] = this.V(white - (src[srcIndex + 2] * white) / 255);
		}
	}
}
