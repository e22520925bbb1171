/*
 * Resizable array of a single element type behind a uint indexer named C. F maps GDB B, C and D to
 * NI, OI and PI, over byte, short and int storage, and throws for any other value. D reads or sets
 * the length, E fills a range, and B wraps the array in an ImGearArrayRef.
 */
namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal abstract class MI {
		public abstract ImGearArrayRef B { get; }
	
		[System.Runtime.CompilerServices.IndexerName("C")]
		public abstract uint this[int index] { get; set; }
	
		public abstract int D { get; set; }
	
		public abstract void E (int offset, int count, uint value);
	
		protected MI () {}
	
		public static MI F (HDB.GDB type) {
			switch (type) {
				case HDB.GDB.B:
					return new NI();
	
				case HDB.GDB.C:
					return new OI();
	
				case HDB.GDB.D:
					return new PI();
	
				default:
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
						UFB.B(393), (int) type);
					return null; // unreachable code
			}
		}
	}
}
