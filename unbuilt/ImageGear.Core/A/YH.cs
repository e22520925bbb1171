/*
 * Reads and writes one channel of an interleaved byte row. The cursor moves E samples, the channel
 * count, per pixel, and writes are clamped to A.
 */
namespace A {
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal class YH : XH {
		private byte[] data;
		protected int D;
		protected int E;
	
		public YH (int[] depths, int channel) : base(depths, channel) {
			this.E = depths.Length;
		}
	
		public override void P (object buffer, int offset, int width) {
			this.data = (byte[]) buffer;
			// The cursor starts at the channel's sample in the first pixel: offset 0 and channel 2
			// give index 2.
			this.M = (D = offset) + this.B;
		}
	
		public override void Q () {
		}
	
		public override uint[] R () {
			// Bytes are zero-extended, so every read lies in 0..255.
			L[0] = this.data[this.M];
			this.M += this.E;
			return L;
		}
	
		public override uint[] R (int index) {
			// Example: offset 5, 3 channels, channel 1 and index 2 give 5 + 6 + 1 = 12.
			this.M = this.D + index * this.E + this.B;
			L[0] = this.data[this.M];
			this.M += this.E;
			return L;
		}
	
		public override void S () {
			// A larger value stores A: if A is 15, a value of 200 is written as 15.
			this.data[this.M] = (byte) Math.Min(L[0], this.A);
			this.M += this.E;
		}
	
		public override void S (uint[] values) {
			this.data[this.M] = (byte) Math.Min(values[0], this.A);
			this.M += this.E;
		}
	}
}
