/*
 * Reads and writes one channel of an interleaved short row, stepping E samples per pixel. Reads
 * honour the signed flag, and writes clamp to A and then keep the low 16 bits.
 */
namespace A {
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal class ZH : XH {
		private short[] data;
		protected int D;
		protected int E;
		private bool isSigned = true;
	
		public ZH (int[] depths, int channel, bool signed) : base(depths, channel) {
			this.E = depths.Length;
			this.isSigned = signed;
		}
	
		public override void P (object buffer, int offset, int width) {
			this.data = (short[]) buffer;
			// The cursor starts at channel B of the first pixel after offset.
			this.M = (D = offset) + this.B;
		}
	
		public override void Q () {
		}
	
		public override uint[] R () {
			// A signed read sign-extends, so a stored -2 becomes 4294967294. An unsigned read
			// gives 65534.
			L[0]
				= (uint) (isSigned ? (int) this.data[this.M] : (int) ((ushort) this.data[this.M]));
			this.M += this.E;
			return L;
		}
	
		public override uint[] R (int index) {
			// Example: offset 0, 4 channels, channel 3 and index 1 give 0 + 4 + 3 = 7.
			this.M = this.D + index * this.E + this.B;
			L[0]
				= (uint) (isSigned ? (int) this.data[this.M] : (int) ((ushort) this.data[this.M]));
			this.M += this.E;
			return L;
		}
	
		public override void S () {
			// Math.Min compares as uint, so the stored value never exceeds A before the cast to
			// short.
			this.data[this.M] = (short) Math.Min(L[0], this.A);
			this.M += this.E;
		}
	
		public override void S (uint[] values) {
			this.data[this.M] = (short) Math.Min(values[0], this.A);
			this.M += this.E;
		}
	}
}
