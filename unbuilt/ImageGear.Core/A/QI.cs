/*
 * A builds an MI for the type and wraps it, together with the count, in an RI.
 */
namespace A {
	using System.Resources;
	
	using ImageGear.Core;
	
	internal sealed class QI {
		private QI () {}
	
		public static LI A (HDB.GDB type, int count) {
			MI mi = MI.F(type);
			return new RI(mi, count);
		}
	}
}
