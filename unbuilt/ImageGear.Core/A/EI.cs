/*
 * Binds A into the OBB's flat buffer E, where row r starts at r * rowLength and rowLength comes
 * from X(). The one-argument constructor takes all channels through FJ.T, the two-argument one a
 * single channel through XH.T.
 */
namespace A {
	using System.Resources;
	
	using ImageGear.Core;
	
	internal class EI : BI {
		private OBB image;
		private int rowLength;
	
		public EI (OBB dib) {
			rowLength = (image = dib).X();
			this.A = FJ.T(dib.ChannelDepths);
		}
	
		public EI (OBB dib, int channel) {
			this.A = XH.T(dib.ChannelDepths, channel, dib.Width, dib.Signed);
			rowLength = (this.image = dib).X();
		}
		
		public override void F (int row) {
			this.A.P(image.E, row * rowLength, image.Width);
		}
		
		public override void G () {
		}
	}
}
