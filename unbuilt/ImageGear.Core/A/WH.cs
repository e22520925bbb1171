namespace A {
	using System;
	using System.Reflection;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Passes a native DIB handle between two imaging objects. Each object's handle method is found
	/// by reflection, by its name and the shape of its enum parameter.
	/// </summary>
	internal class WH {
		public delegate TResult VH<TArg, TResult> (TArg arg);
	
		/// <summary>
		/// Public methods must take an enum with these names and values in this order. Reordering
		/// or renaming members here stops them from matching.
		/// </summary>
		internal enum ExpectedPublicToHdibMethods {
			ReturnDuplicate,
			TransferInternal
		}
	
		internal enum ExpectedPublicFromHdibMethods {
			CreateCopy,
			TransferInternal
		}
	
		/// <summary>
		/// Private methods are matched on enum values alone, so these numbers must stay as they
		/// are, while the names may change.
		/// </summary>
		internal enum ExpectedPrivateToHdibMethods {
			ReturnDuplicate = 3929,
			TransferInternal = 3931
		}
	
		internal enum ExpectedPrivateFromHdibMethods {
			CreateCopy = 3943,
			TransferInternal = 3947
		}
	
		[DllImport("kernel32.dll")]
		private static extern IntPtr GlobalFree (IntPtr hMem);
	
		/// <summary>
		/// Asks the source for a duplicate handle (C holds ReturnDuplicate), then lets the target
		/// take it over with its TransferInternal mode. Throws ArgumentException when a type prefix
		/// or a matching method is missing.
		/// </summary>
		public static void B (object source, object target) {
			Type ty1 = target.GetType();
			Type ty2 = source.GetType();
			string enType = ty1.ToString();
			string inclType = ty2.ToString();
	
			// Check the destination type
			if ( !enType.StartsWith(UFB.B(1)))
				if ( !enType.StartsWith(UFB.B(20)))
					throw new ArgumentException(UFB.B(41));
	
			// Check the source type
			if ( !inclType.StartsWith(UFB.B(1)) && !inclType.StartsWith(UFB.B(20)))
				throw new ArgumentException(UFB.B(136));
	
			// Get desination method information
			UH ehdib = UH.F(target);
	
			// Check for valid parameters
			if (ehdib.A == null) throw new ArgumentException(UFB.B(41));
	
			// Get source method information
			UH ihdib = UH.G(source);
	
			// Check for valid parameters
			if (ihdib.A == null) throw new ArgumentException(UFB.B(136));
	
			// Do the conversion
			object[] phdib = new object[1];
			phdib[0] = ihdib.C;
			object[] qhdib = new object[2];
			qhdib[0] = ihdib.A.Invoke(source, phdib);
			qhdib[1] = ehdib.D;
			object rhdib = ehdib.A.Invoke(target, qhdib);
		}
	
		/// <summary>
		/// Unlike B, asks the source for its TransferInternal handle (D) instead of a duplicate
		/// before passing it to the target.
		/// </summary>
		public static void C (object source, object target) {
			Type ty1 = target.GetType();
			Type ty2 = source.GetType();
			string enType = ty1.ToString();
			string inclType = ty2.ToString();
	
			// Check the destination type
			if ( !enType.StartsWith(UFB.B(1)))
				if ( !enType.StartsWith(UFB.B(20)))
					throw new ArgumentException(UFB.B(41));
	
			// Check the source type
			if ( !inclType.StartsWith(UFB.B(1)))
				if ( !inclType.StartsWith(UFB.B(20)))
					throw new ArgumentException(UFB.B(136));
	
			// Get desination method information
			UH ehdib = UH.F(target);
	
			// Check for valid parameters
			if (ehdib.A == null) throw new ArgumentException(UFB.B(41));
	
			// Get source method information
			UH ihdib = UH.G(source);
	
			// Check for valid parameters
			if (ihdib.A == null) throw new ArgumentException(UFB.B(136));
	
			// Do the conversion
			object[] phdib = new object[1];
			phdib[0] = ihdib.D;
			object[] qhdib = new object[2];
			qhdib[0] = ihdib.A.Invoke(source, phdib);
			qhdib[1] = ehdib.D;
			ehdib.A.Invoke(target, qhdib);
		}
	
		/// <summary>
		/// Gets a duplicate handle from the source and passes it to wdib. The handle is freed
		/// afterwards even if wdib throws, so wdib must not keep the pointer.
		/// </summary>
		public static TResult D<TResult> (VH<IntPtr, TResult> wdib, object source) {
			Type ty = source.GetType();
			string incl = ty.ToString();
	
			// Check the source type
			if ( !incl.StartsWith(UFB.B(1)))
				if ( !incl.StartsWith(UFB.B(20)))
					throw new ArgumentException(UFB.B(221));
	
			// Get the method information
			UH xhdib = UH.G(source);
	
			if (xhdib.A == null)
				throw new ArgumentException(UFB.B(221));
	
			object[] yhdib = new object[1];
			yhdib[0] = xhdib.C;
			object zhdib = xhdib.A.Invoke(source, yhdib);
			object _hdib = null;
			try {
				_hdib = wdib((IntPtr) zhdib);
			}
			finally {
				// A zero handle means nothing was allocated, so there is nothing to free.
				if ((IntPtr) zhdib != IntPtr.Zero)
					GlobalFree((IntPtr) zhdib);
			}
			return (TResult) _hdib;
		}
	
		/// <summary>
		/// Search result: A is the matched method, or null when none or more than one matched. B, C
		/// and D hold the enum modes to pass to it.
		/// </summary>
		internal class UH {
			public MethodInfo A;
			public object B, C, D;
	
			/// <summary>
			/// Compares enum members by name, in order, only when check_names is set, then always
			/// by int value, in order. For example {3929, 3931} matches any two-member enum with
			/// those values, whatever its names.
			/// </summary>
			private static bool E (Type ty1, Type ty2, bool check_names) {
				// Check enum count and names
				string[] ety1;
				string[] ety2;
				ety2 = Enum.GetNames(ty2);
				ety1 = Enum.GetNames(ty1);
				// if is public we also should check names of enum values
				if (check_names && ety1.Length != ety2.Length) return false;
				if (check_names)
					for (int i = 0; i < ety1.Length; i++)
						if (!ety1[i].Equals(ety2[i])) return false;
	
				// Check enum values second
				Array aty1;
				Array aty2;
				aty2 = Enum.GetValues(ty2);
				aty1 = Enum.GetValues(ty1);
				if (aty1.Length != aty2.Length) return false;
				for (int i = 0; i < aty1.Length; i++)
					if ((int) (aty1.GetValue(i)) != (int) aty2.GetValue(i)) return false;
	
				return true;
			}
	
			/// <summary>
			/// Finds the target's (IntPtr, enum) method. A public one must have the expected name
			/// and is returned at once. A non-public one is kept only if it is the sole match.
			/// </summary>
			public static UH F (object target) {
				UH fhdib = new UH();
				Type ty = target.GetType();
	
				foreach (BindingFlags bflags in new[] {
					BindingFlags.Public,
					BindingFlags.NonPublic
				}) {
	
					// Get all instance methods of this visibility
					foreach (MethodInfo mi in ty.GetMethods(
						BindingFlags.Instance | bflags)) {
						// check if expected public and/or private
						if (mi.IsPublic)
							if ( !mi.Name.Equals(UFB.B(56535)))
								continue;
	
						// Have two input parameters?
						ParameterInfo[] parars = mi.GetParameters();
						if (parars.Length == 2)
							// Check first parameter type
							if (parars[0].ParameterType == typeof(IntPtr))
								if (parars[1].ParameterType.BaseType == typeof(Enum))
									if (
										(mi.IsPublic
											? E(
												typeof(ExpectedPublicFromHdibMethods),
												parars[1].ParameterType,
												mi.IsPublic)
											: E(
												typeof(ExpectedPrivateFromHdibMethods),
												parars[1].ParameterType,
												mi.IsPublic)))
									{
										if (mi.IsPublic) {
											fhdib.A = mi;
											fhdib.B = ExpectedPublicFromHdibMethods.CreateCopy;
											fhdib.D = ExpectedPublicFromHdibMethods.TransferInternal;
											// If we found public method we have nothing to add.
											// Just return.
											return fhdib;
										}
										else {
											if (fhdib.A == null) {
												fhdib.A = mi;
												fhdib.B = ExpectedPrivateFromHdibMethods.CreateCopy;
												fhdib.D
													= ExpectedPrivateFromHdibMethods
														.TransferInternal;
											}
											else {
												// A second private match makes the choice ambiguous,
												// so A is cleared and the search stops.
												fhdib.A = null;
												return fhdib;
											}
										}
									}
					}
				}
	
				return fhdib;
			}
	
			/// <summary>
			/// Same search for the source's method that takes a single enum argument and returns
			/// the handle.
			/// </summary>
			public static UH G (object source) {
				UH ghdib = new UH();
				Type ty = source.GetType();
	
				foreach (BindingFlags bflags in new[] {
					BindingFlags.Public,
					BindingFlags.NonPublic
				}) {
					// Get all instance methods of this visibility
					foreach (MethodInfo mi in ty.GetMethods(
						BindingFlags.Instance | bflags)) {
						// check if expected public and/or private
						if (mi.IsPublic)
							if ( !mi.Name.Equals(UFB.B(56552)))
								continue;
	
						// Have one input parameters?
						ParameterInfo[] parars = mi.GetParameters();
						if (parars.Length == 1)
							// Check parameter type
							if (parars[0].ParameterType.BaseType == typeof(Enum))
								if (
									(mi.IsPublic
										? E(
											typeof(ExpectedPublicToHdibMethods),
											parars[0].ParameterType,
											mi.IsPublic)
										: E(
											typeof(ExpectedPrivateToHdibMethods),
											parars[0].ParameterType,
											mi.IsPublic)))
								{
									if (mi.IsPublic) {
										ghdib.A = mi;
										ghdib.C = ExpectedPublicToHdibMethods.ReturnDuplicate;
										ghdib.D = ExpectedPublicToHdibMethods.TransferInternal;
										// If we found public method we have nothing to add.
										// Just return.
										return ghdib;
									}
									else {
										if (ghdib.A == null) {
											ghdib.A = mi;
											ghdib.C = ExpectedPrivateToHdibMethods.ReturnDuplicate;
											ghdib.D
												= ExpectedPrivateToHdibMethods
													.TransferInternal;
										}
										else {
											// A second private match makes the choice ambiguous,
											// so A is cleared.
											ghdib.A = null;
											return ghdib;
										}
									}
								}
					}
				}
	
				return ghdib;
			}
		}
	}
}
