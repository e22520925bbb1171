/*
 * Reads and writes one channel of an interleaved row of int samples through the one-element L
 * array. P fixes the row start and cursor, each R or S moves the cursor on by E, the channel
 * count, and writes clamp the value to A before storing it.
 */
namespace A {
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal class AI : XH {
		private int[] data;
		protected int D;
		protected int E;
	
		public AI (int[] depths, int channel) : base(depths, channel) {
			this.E = depths.Length;
		}
	
		public override void P (object buffer, int offset, int width) {
			this.data = (int[]) buffer;
			this.M = (D = offset) + this.B;
		}
	
		public override void Q () {
		}
	
		public override uint[] R () {
			L[0] = (uint) this.data[this.M];
			this.M += this.E;
			return L;
		}
	
		public override uint[] R (int index) {
			// Random access: with 3 channels, offset 10, channel B = 2 and index 4, the cursor
			// lands at 10 + 4 * 3 + 2 = 24, and afterwards moves to 27 for the next pixel.
			this.M = this.D + index * this.E + this.B;
			L[0] = (uint) this.data[this.M];
			this.M += this.E;
			return L;
		}
	
		public override void S () {
			this.data[this.M] = (int) Math.Min(L[0], this.A);
			this.M += this.E;
		}
	
		public override void S (uint[] values) {
			this.data[this.M] = (int) Math.Min(values[0], this.A);
			this.M += this.E;
		}
	}
}
