/*
 * Base for bilevel interpolations that take their output from small lookup tables. W prepares each
 * call in a fixed order. It stores the threshold in M and the sizes N and O, then the subclass's X
 * builds the four tables in T. Next, each column picks its tables into P and Q, and the subclass's
 * Y rebuilds the output palette S only when needed.
 */
namespace A {
	//----------------------------------------------------------
	//  Base for table driven bilevel interpolations
	//----------------------------------------------------------
	internal abstract class MS : KS {
		public int[][] P;
		public int[][] Q;
		public int[] R;
		public ImageGear.Core.ImGearRGBQuad[] S;
		protected ImageGear.Core.ImGearRGBQuad[] U;

		protected abstract void X();
		protected abstract void Y();

		public int M = -1;
		public int N = -1;
		public int O = -1;
		/// <summary>
		/// X fills these in order for N*O, (N+1)*O, N*(O+1) and (N+1)*(O+1) entries, each plus one.
		/// </summary>
		protected int[][] T = new int[4][];

		//----------------------------------------------

		public MS(ImageGear.Core.ImGearDIB dib, ImageGear.Processing.ImGearInterpolations interpolation, KX kxOption, LX lxOption)
			: base(dib, interpolation, kxOption, lxOption) {
		}

		protected static readonly ImageGear.Core.ImGearRGBQuad[] L = EDB.J(1);

		//----------------------------------------------

		public override void W(ImageGear.Core.IImGearRectangle sourceRect, ImageGear.Core.IImGearRectangle destRect, ImageGear.Core.IImGearRectangle clipRect, ImageGear.Processing.ImGearInterpolationOptions options) {
			int width = clipRect.Width;
			// The per-column arrays are reallocated only when the clip width differs from G's
			// width, read before base.W runs.
			if (G.Width != width) {
				R = new int[width];
				P = new int[width][];
				Q = new int[width][];
			}
			base.W(sourceRect, destRect, clipRect, options);
			int threshold = GetThreshold(options);
			M = threshold;
			N = I[1];
			O = J[1];
			X();
			AssignColumnTables();
			// Y runs the first time and again when the image palette differs from the cached U; a
			// null palette keeps the previous S.
			if (S == null || (this.A.Palette != null && !this.A.Palette.Equals(U))) {
				U = this.A.Palette;
				Y();
			}
		}

		//----------------------------------------------
		//  Selects the pattern tables for every column
		//----------------------------------------------

		private void AssignColumnTables() {
			int column = G.Left;
			int index = 0;
			while (column <= G.Right) {
				int span = I[column + 1] - I[column];
				P[index] = (N >= span) ? T[0] : T[1];
				Q[index] = (N < span) ? T[3] : T[2];
				++ column;
				++ index;
			}
		}

		//----------------------------------------------
		//  Reads the threshold of the interpolation options
		//----------------------------------------------

		private static int GetThreshold(ImageGear.Processing.ImGearInterpolationOptions options) {
			ImageGear.Processing.ImGearGrayScaleInterpolationOptions grayScale = options as ImageGear.Processing.ImGearGrayScaleInterpolationOptions;
			if (grayScale != null) {
				return grayScale.Threshold;
			}
			ImageGear.Processing.ImGearPreserveBlackInterpolationOptions preserveBlack = options as ImageGear.Processing.ImGearPreserveBlackInterpolationOptions;
			if (preserveBlack != null) {
				return preserveBlack.Threshold;
			}
			ImageGear.Processing.ImGearPreserveWhiteInterpolationOptions preserveWhite = options as ImageGear.Processing.ImGearPreserveWhiteInterpolationOptions;
			if (preserveWhite != null) {
				return preserveWhite.Threshold;
			}
			// No threshold option gives -1, which reaches X unchanged.
			return -1;
		}
	}
}
