/*
 * Binds A straight onto the NBB's stored row D[row] from index 0, so G has nothing to write back.
 */
namespace A {
	using System.Resources;
	
	using ImageGear.Core;
	
	internal class CI : BI {
		private NBB image;
		
		public CI (NBB dib) {
			image = dib;
			this.A = new JJ();
		}
	
		public override void F (int row) {
			this.A.P(image.D[row], 0, image.Width);
		}
	
		public override void G () {
		}
	}
}
