namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal abstract class LI {
		public abstract ImGearArrayRef I { get; }
	
		public abstract void J (ImGearArrayRef data, int width);
	
		public abstract void K ();
	
		public abstract void L ();
	
		protected LI () {}
	
		public static LI M (int[] source, HDB.GDB type) {
			return M(source, type, source);
		}
	
		public static LI M (int[] source, HDB.GDB type, int[] target) {
			// When HDB.H(source) is 0, the choice goes to QI with target[0] as the count, and the
			// source type is not consulted.
			if (HDB.H(source) == 0)
				return QI.A(type, target[0]);
	
			HDB.GDB gdb1 = HDB.J(source);
			// optimize some situations by comparing to constant buffers
			if (UAB.J(source, target) == 0) {
				// no formatting needed
				if (type == gdb1)
					return new EJ(); // no decomposition for original data or pallete indices
				return M(gdb1, type, source.Length);
			}
			// Different layouts: an FR built from target and source drives the conversion.
			return M(gdb1, type, new FR(target, source));
		}
	
		/// <summary>
		/// Source types B, C and D go to SI, WI and AJ with an element count. Any other value
		/// throws with UFB.B(393).
		/// </summary>
		public static LI M (HDB.GDB sourceType, HDB.GDB targetType, int count) {
			switch (sourceType) {
				case HDB.GDB.B:
					return SI.A(targetType, count);
	
				case HDB.GDB.C:
					return WI.A(targetType, count);
	
				case HDB.GDB.D:
					return AJ.A(targetType, count);
	
				default:
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
						UFB.B(393), (int) sourceType);
					return null; // unreachable code
			}
		}
	
		/// <summary>
		/// Same dispatch as the count overload, but the FR supplies the conversion.
		/// </summary>
		public static LI M (HDB.GDB sourceType, HDB.GDB targetType, FR converter) {
			switch (sourceType) {
				case HDB.GDB.B:
					return SI.A(targetType, converter);
	
				case HDB.GDB.C:
					return WI.A(targetType, converter);
	
				case HDB.GDB.D:
					return AJ.A(targetType, converter);
	
				default:
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
						UFB.B(393), (int) sourceType);
					return null; // unreachable code
			}
		}
	}
}
