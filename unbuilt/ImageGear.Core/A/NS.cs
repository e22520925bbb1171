/*
 * Gray-level variant: X fills each table with levels that fall from 15 at entry 0 to 0 at the last
 * entry, shaped by the threshold, and Y maps levels 0 to 15 onto a color ramp between the two
 * palette colors.
 */
using System;

namespace A {
	//----------------------------------------------------------
	//  Grayscale interpolation of bilevel images (16 levels)
	//----------------------------------------------------------
	internal class NS : MS {
		public NS(ImageGear.Core.ImGearDIB dib)
			: base(dib, ImageGear.Processing.ImGearInterpolations.GRAYSCALE, KX.A, LX.A) {
		}

		//----------------------------------------------
		//  Builds the gray level tables from the threshold
		//----------------------------------------------

		protected override void X() {
			bool inverted = 50 < M;
			int level = inverted ? 100 - M : M;
			double step = 0.0;
			int rows = O;
			int tableIndex = 0;
			for (int i = 0; i < 2; ++i) {
				int columns = N;
				for (int j = 0; j < 2; ++j) {
					int count = columns * rows;
					if (1 < count) {
						// Count 4 with M 25 gives step 2.5 and the table 15, 8, 5, 3, 0; M 75
						// mirrors to level 25 and gives 15, 13, 11, 8, 0. A count of 1 has no
						// middle entries, so it needs no step.
						step = level / 50.0 * 15.0 / (count - 1);
					}
					T[tableIndex] = new int[count + 1];
					if (inverted) {
						for (int k = 1; k < count; ++k) {
							T[tableIndex][k] = 15 - Math.Min(Math.Max((int) (step * k - 0.5), 0), 15);
						}
					} else {
						for (int k = 1; k < count; ++k) {
							T[tableIndex][k] = Math.Min((int) (step * (count - k) + 0.5), 15);
						}
					}
					T[tableIndex][0] = 15;
					T[tableIndex][count] = 0;
					++ columns;
					++ tableIndex;
				}
				++ rows;
			}
		}

		//----------------------------------------------
		//  Builds a 16 entry ramp between the two palette colors
		//----------------------------------------------

		protected override void Y() {
			S = new ImageGear.Core.ImGearRGBQuad[16];
			ImageGear.Core.ImGearRGBQuad[] palette = (U != null) ? U : MS.L;
			ImageGear.Core.ImGearRGBQuad first = palette[0];
			ImageGear.Core.ImGearRGBQuad second = palette[1];
			int deltaRed = second.Red - first.Red;
			int deltaGreen = second.Green - first.Green;
			int deltaBlue = second.Blue - first.Blue;
			for (int level = 15; level >= 0; --level) {
				// Level 0 is palette[0] and 15 is palette[1]; for red 0 to 255, level 8 gives 8 *
				// 255 / 15 = 136.
				S[level].Red = (byte) (first.Red + level * deltaRed / 15);
				S[level].Green = (byte) (first.Green + level * deltaGreen / 15);
				S[level].Blue = (byte) (first.Blue + level * deltaBlue / 15);
			}
		}
	}
}
