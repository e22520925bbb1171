/*
 * Same pixel stepping as GI, over int samples. Each R or S first moves M on by L.Length, which is
 * why P sets M one pixel before offset.
 */
namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal class II : FI {
		private int[] data;
		private int start;
	
		public II (int[] depths, int[] order) : base(depths, order) {
		}
	
		public override void P (object buffer, int offset, int width) {
			this.data = (int[]) buffer;
			M = (start = offset) - L.Length;
		}
	
		public override void Q () {
		}
	
		public override uint[] R () {
			G.B(data, M += L.Length, L);
			return L;
		}
	
		public override uint[] R (int index) {
			// Example: 4 channels, start 0 and index 1 give M = 0, and the increment reaches 4,
			// the second pixel.
			M = start + (index - 1) * L.Length;
			G.B(data, M += L.Length, L);
			return L;
		}
	
		public override void S () {
			G.C(L, data, M += L.Length);
		}
	
		public override void S (uint[] values) {
			G.C(values, data, M += L.Length);
		}
	}
}
