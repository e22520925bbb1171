/*
 * Maps a target GDB type to a staging converter: B gives TI, C gives UI and D gives VI. Each is
 * built either with an element count per pixel or with an FR that performs the conversion. Any
 * other type throws with UFB.B(393).
 */
namespace A {
	using System.Resources;
	
	using ImageGear.Core;
	
	internal sealed class SI {
		private SI () {}
	
		public static LI A (HDB.GDB type, int count) {
			switch (type) {
				case HDB.GDB.B:
					return new TI(count);
	
				case HDB.GDB.C:
					return new UI(count);
	
				case HDB.GDB.D:
					return new VI(count);
	
				default:
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
						UFB.B(393), (int) type);
					return null; // unreachable code
			}
		}
	
		/// <summary>
		/// TI takes its elements per pixel from the FR's B.
		/// </summary>
		public static LI A (HDB.GDB type, FR converter) {
			switch (type) {
				case HDB.GDB.B:
					return new TI(converter);
	
				case HDB.GDB.C:
					return new UI(converter);
	
				case HDB.GDB.D:
					return new VI(converter);
	
				default:
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
						UFB.B(393), (int) type);
					return null; // unreachable code
			}
		}
	}
}
