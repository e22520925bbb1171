/*
 * Moves whole pixels of byte samples through GR, L.Length elements per pixel. Each access first
 * advances M by L.Length, so P parks M one pixel before offset.
 */
namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal class GI : FI {
		private byte[] data;
		private int start;
	
		public GI (int[] depths, int[] order) : base(depths, order) {
		}
	
		public override void P (object buffer, int offset, int width) {
			this.data = (byte[]) buffer;
			M = (start = offset) - L.Length;
		}
	
		public override void Q () {
		}
	
		public override uint[] R () {
			G.B(data, M += L.Length, L);
			return L;
		}
	
		public override uint[] R (int index) {
			// Example: 3 channels, start 6 and index 2 give M = 6 + 1 * 3 = 9, and the increment
			// reaches 12 = 6 + 2 * 3.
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
