/*
 * Pattern variant: each table entry is NBB.A or NBB.B, chosen by the threshold fraction, and the
 * palette itself is the output.
 */
using System;

namespace A {
	//----------------------------------------------------------
	//  Pattern dithering
	//----------------------------------------------------------
	internal class OS : MS {
		private int patternMode = -1;

		//----------------------------------------------

		public OS(ImageGear.Core.ImGearDIB dib, int mode)
			: base(dib, (mode == NBB.B ? ImageGear.Processing.ImGearInterpolations.INVERSE_PATTERN : ImageGear.Processing.ImGearInterpolations.PATTERN), KX.A, LX.A) {
			patternMode = mode;
		}

		//----------------------------------------------
		//  Sets patterns to a user defined value
		//----------------------------------------------

		protected override void X() {
			// M 30 with count 4 gives 1.2, so entries 0 and 1 get NBB.A and 2 to 4 get NBB.B; the
			// inverse mode gives 2.8, so entries 0 to 2 get NBB.A.
			double fraction = (NBB.B == this.patternMode) ? Math.Max(0, 1.0 - (double) M / (double) 100) : (double) M / (double) 100;
			int rows = O;
			int tableIndex = 0;
			for (int i = 0; i < 2; ++i) {
				int columns = N;
				for (int j = 0; j < 2; ++j) {
					int count = columns * rows;
					T[tableIndex] = new int[count + 1];
					for (int k = 0; k <= count; ++k) {
						T[tableIndex][k] = (k <= (fraction * (double) count)) ? (int) NBB.A : (int) NBB.B;
					}
					++ columns;
					++ tableIndex;
				}
				++ rows;
			}
		}

		//----------------------------------------------

		protected override void Y() {
			S = (U != null) ? U : (MS.L);
		}
	}
}
