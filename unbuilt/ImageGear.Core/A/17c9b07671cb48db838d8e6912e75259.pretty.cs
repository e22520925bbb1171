/*
 * Walks one row of run-length data a pixel at a time for KI. P binds the row, and R or S then move
 * left to right with the parity of the current run index as the single sample in L. Q ends a row
 * that S has built.
 */
namespace A
{
	internal class JJ : KI
	{
		public JJ() : base(NBB.C.Length)
		{
			this.emptyRow = HDB.M(1);
		}

		public override void P(object data, int offset, int width)
		{
			this.runs = (int[])data;
			this.width = width;
			// When HDB.I holds for the passed runs, this instance's emptyRow is read instead, with
			// its boundaries set to the width, so every pixel lands in run 1 and reads as 1.
			if (HDB.I(this.runs))
			{
				this.emptyRow[1] = (this.emptyRow[2] = (this.emptyRow[3] = this.width));
				this.runs = this.emptyRow;
			}
			this.M = 0;
			this.runIndex = 1;
			this.L[0] = (uint)(this.runIndex & 1);
		}

		public override void Q()
		{
			this.runs[this.runIndex++] = this.width;
			this.runs[this.runIndex++] = this.width;
			this.runs[this.runIndex++] = this.width;
			this.runs[0] = this.runIndex;
		}

		public override uint[] R()
		{
			// runs[i] is where run i ends: boundaries 3, 5, 8 give pixels 0–2 the value 1, pixels
			// 3–4 the value 0 and pixels 5–7 the value 1.
			while (this.M >= this.runs[this.runIndex])
			{
				this.runIndex++;
				this.L[0] = (uint)(this.runIndex & 1);
			}
			this.M++;
			return this.L;
		}

		public override uint[] R(int pixel)
		{
			// The scan only moves forward, so asking for a pixel before the last one read restarts
			// it from run 1.
			if (pixel < this.M - 1)
			{
				this.runIndex = 1;
				this.L[0] = (uint)(this.runIndex & 1);
			}
			this.M = pixel;
			return this.R();
		}

		public override void S()
		{
			// A boundary is recorded only when the value differs from the current run's parity,
			// and recording it flips that parity.
			if ((int)this.L[0] != (this.runIndex & 1))
			{
				this.runs[this.runIndex++] = this.M;
			}
			this.M++;
		}

		public override void S(uint[] values)
		{
			if ((int)values[0] != (this.runIndex & 1))
			{
				this.runs[this.runIndex++] = this.M;
			}
			this.M++;
		}

		private int[] runs;

		private int[] emptyRow;

		private int width;

		private int runIndex = 1;
	}
}
