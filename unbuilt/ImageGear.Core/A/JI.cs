namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	/// <summary>
	/// Bilevel row stored as run boundaries. segments[0] holds the end index. The current bit is
	/// the parity of segmentIndex, so each boundary flips the value.
	/// </summary>
	internal class JI : FI {
		private int[] constantSegments;
		private int width;
		private int[] segments;
		private int segmentIndex = 1; // index in segments
		private byte[] current = new byte[1];
	
		public JI (int[] depths, int[] order) : base(depths, order) {
			constantSegments = HDB.M(1);
		}
	
		public override void P (object buffer, int offset, int width) {
			this.segments = (int[]) buffer;
			this.width = width;
			// For rows HDB.I flags, a shared buffer whose boundaries all equal width is used
			// instead.
			if (HDB.I(this.segments)) {
				constantSegments[1] = constantSegments[2] = constantSegments[3] = this.width;
				this.segments = constantSegments;
			}
			M = 0;
			current[0] = (byte) ((segmentIndex = 1) & 1);
		}
	
		public override void Q () {
			// The three trailing width entries close the last run, so later reads stop at width.
			segments[segmentIndex++] = width; // set end
			segments[segmentIndex++] = width; // set start
			segments[segmentIndex++] = width; // ensure end >= next start
			segments[0] = segmentIndex; // set end index
		}
	
		public override uint[] R () {
			// Steps past every boundary at or before M, flipping the value each time.
			while (M >= segments[segmentIndex]) // find next segment if pos is after current position
				current[0] = (byte) ((++segmentIndex) & 1); // current segment index in 0, 1
			G.B(current, 0, L);
			++M;
			return L;
		}
	
		public override uint[] R (int index) {
			if (index < M - 1)
				current[0] = (byte) ((segmentIndex = 1) & 1);
			M = index;
			return R();
		}
	
		public override void S () {
			G.C(L, current, 0);
			// Writing a bit that differs from the current run records M as a new boundary.
			if (current[0] != (byte) (segmentIndex & 1)) // check is the values differ
				segments[segmentIndex++] = M; // add new i if values differ
			++M;
		}
	
		public override void S (uint[] values) {
			G.C(values, current, 0);
			if (current[0] != (byte) (segmentIndex & 1)) // check is the values differ
				segments[segmentIndex++] = M; // add new i if values differ
			++M;
		}
	}
}
