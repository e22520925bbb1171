/*
 * Works on a scratch line: F binds A to it and records the row, and G calls A.Q and then stores
 * HDB.P(line) into D[rowIndex].
 */
namespace A {
	using System.Resources;
	
	using ImageGear.Core;
	
	internal class DI : BI {
		private NBB image;
		private int[] line;
		private int rowIndex;
	
		public DI (NBB dib) {
			this.A = new JJ();
			line = HDB.O((image = dib).Width);
		}
	
		public override void F (int row) {
			this.A.P(line, 0, image.Width);
			rowIndex = row;
		}
	
		public override void G () {
			this.A.Q();
			image.D[rowIndex] = HDB.P(line);
		}
	}
}
