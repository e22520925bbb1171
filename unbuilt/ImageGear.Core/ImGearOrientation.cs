/*
 * Models image orientation as one of eight ImGearOrientationModes, each paired with a 2x2
 * OrientationMatrix of 0 and ±1 entries. The eight matrices are distinct, so GetOrientationMatrix
 * and GetOrientationMode translate back and forth without loss. Combine passes two orientations'
 * matrices to OrientationMatrix.Multiply and maps the product back to a mode. Rotate and Flip
 * combine the current value with a fixed mode, chosen from the requested operation and from
 * whether the current mode is mirrored or swaps axes. The Value setter raises PropertyChanged only
 * on a real change, and the same logic exists both as a struct and as an internal class.
 */
using System;
using System.ComponentModel;

namespace ImageGear.Core
{
	public struct ImGearOrientation : IImGearOrientation, INotifyPropertyChanged
	{
		private ImGearOrientationModes _value;

		/// <summary>
		/// A struct constructor must assign every field, including the event's backing field, hence
		/// the explicit null.
		/// </summary>
		public ImGearOrientation(ImGearOrientationModes newValue)
		{
			this._value = newValue;
			this.PropertyChanged = null;
		}

		/// <summary>
		/// The eight matrices are every 2x2 matrix with exactly one ±1 in each row and each column,
		/// one per mode. They are static, so all values share them.
		/// </summary>
		private static OrientationMatrix DEFAULT_USER_ORIENTATION_MATRIX = new OrientationMatrix(1, 0, 0, 1);
		private static OrientationMatrix USER_ORIENTATION_MATRIX_ROTATED_90 = new OrientationMatrix(0, -1, 1, 0);
		/// <summary>
		/// This matrix is the negated identity. Rotate uses it for a half turn with no branch on
		/// Transposed, unlike the quarter turns.
		/// </summary>
		private static OrientationMatrix USER_ORIENTATION_MATRIX_ROTATED_180 = new OrientationMatrix(-1, 0, 0, -1);
		private static OrientationMatrix USER_ORIENTATION_MATRIX_ROTATED_270 = new OrientationMatrix(0, 1, -1, 0);
		private static OrientationMatrix MINIKIT_ORIENTATION_MATRIX = new OrientationMatrix(1, 0, 0, -1);
		private static OrientationMatrix MINIKIT_ORIENTATION_MATRIX_ROTATED_180 = new OrientationMatrix(-1, 0, 0, 1);
		private static OrientationMatrix TRANSPOSE_MATRIX_ROTATED_0 = new OrientationMatrix(0, 1, 1, 0);
		private static OrientationMatrix TRANSPOSE_MATRIX_ROTATED_90 = new OrientationMatrix(0, -1, -1, 0);

		#region INotifyPropertyChanged Members

		/// <summary>
		/// The struct is copied on assignment and when passed by value. A handler added to one copy
		/// is attached only to that copy and to copies made from it afterwards.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				// Passing this from a struct boxes a copy, so handlers receive a snapshot of the
				// value rather than the variable itself.
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region IImGearOrientation Members

		public ImGearOrientationModes Value
		{
			set
			{
				// Assigning the current mode again changes nothing and raises no event.
				if (_value != value)
				{
					_value = value;
					OnPropertyChanged("Value");
				}
			}
			get
			{
				return _value;
			}
		}

		/// <summary>
		/// True for the four modes whose matrix has determinant -1, the mirrored ones. For example,
		/// RIGHT_BOTTOM's (0,1,1,0) gives 0 - 1 = -1.
		/// </summary>
		private bool Transposed
		{
			get
			{
				return _value == ImGearOrientationModes.LEFT_TOP
					|| _value == ImGearOrientationModes.TOP_RIGHT
					|| _value == ImGearOrientationModes.RIGHT_BOTTOM
					|| _value == ImGearOrientationModes.BOTTOM_LEFT;
			}
		}

		/// <summary>
		/// True for the four modes whose matrix has zeros on its diagonal, the ones that swap the
		/// horizontal and vertical axes.
		/// </summary>
		private bool Rotated
		{
			get
			{
				return _value == ImGearOrientationModes.LEFT_TOP
					|| _value == ImGearOrientationModes.RIGHT_TOP
					|| _value == ImGearOrientationModes.RIGHT_BOTTOM
					|| _value == ImGearOrientationModes.LEFT_BOTTOM;
			}
		}

		public void Rotate(ImGearRotationValues rotationValue)
		{
			// Rotation values other than the four listed fall through and leave Value unchanged.
			switch (rotationValue)
			{
				case ImGearRotationValues.VALUE_0: break;
				case ImGearRotationValues.VALUE_90:
					// For a mirrored current mode the quarter turns use the opposite matrix:
					// LEFT_BOTTOM for 90 and RIGHT_TOP for 270.
					if (Transposed)
					{
						// Combine returns a fresh struct, and only its mode is copied back through
						// the setter. PropertyChanged therefore fires here when the mode differs.
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.LEFT_BOTTOM)).Value;
					}
					else
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.RIGHT_TOP)).Value;
					}
					break;
				case ImGearRotationValues.VALUE_180:
					Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.BOTTOM_RIGHT)).Value;
					break;
				case ImGearRotationValues.VALUE_270:
					if (Transposed)
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.RIGHT_TOP)).Value;
					}
					else
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.LEFT_BOTTOM)).Value;
					}
					break;
			}
		}

		public void Flip(ImGearFlipModes flipMode)
		{
			switch (flipMode)
			{
				case ImGearFlipModes.HORIZONTAL:
					// In axis-swapping modes the horizontal and vertical flips exchange their
					// matrices, BOTTOM_LEFT and TOP_RIGHT, because the stored axes are exchanged.
					if (Rotated)
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.BOTTOM_LEFT)).Value;
					}
					else
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.TOP_RIGHT)).Value;
					}
					break;
				case ImGearFlipModes.VERTICAL:
					if (Rotated)
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.TOP_RIGHT)).Value;
					}
					else
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.BOTTOM_LEFT)).Value;
					}
					break;
				// Any other flip mode leaves Value unchanged.
				default: break;
			}
		}

		public void SetToDefault()
		{
			// TOP_LEFT is the mode paired with the identity matrix (1,0,0,1).
			Value = ImGearOrientationModes.TOP_LEFT;
		}

		#region Implementation

		/// <summary>
		/// Each operand becomes its matrix, and the two go to Multiply in argument order. The
		/// product is looked up again among the eight matrices, and one outside the table reaches
		/// ThrowError.
		/// </summary>
		public static ImGearOrientation Combine(IImGearOrientation orientation1, IImGearOrientation orientation2)
		{
			OrientationMatrix matrix1 = GetOrientationMatrix(orientation1.Value);
			OrientationMatrix matrix2 = GetOrientationMatrix(orientation2.Value);
			OrientationMatrix multipliedMatrix = OrientationMatrix.Multiply(matrix1, matrix2);

			// The default constructor leaves the event null, so setting Value here notifies
			// nobody. If the product maps to the enum's default value, the setter sees no change,
			// and that value is already in place.
			ImGearOrientation combinedOrientation = new ImGearOrientation();
			combinedOrientation.Value = GetOrientationMode(multipliedMatrix);
			return combinedOrientation;
		}

		/// <summary>
		/// Takes modes directly, so no struct argument is boxed to IImGearOrientation.
		/// </summary>
		internal static ImGearOrientation Combine(ImGearOrientationModes orientationMode1, ImGearOrientationModes orientationMode2)
		{
			OrientationMatrix matrix1 = GetOrientationMatrix(orientationMode1);
			OrientationMatrix matrix2 = GetOrientationMatrix(orientationMode2);
			OrientationMatrix multipliedMatrix = OrientationMatrix.Multiply(matrix1, matrix2);

			ImGearOrientation combinedOrientation = new ImGearOrientation();
			combinedOrientation.Value = GetOrientationMode(multipliedMatrix);
			return combinedOrientation;
		}

		/// <summary>
		/// Mirrored modes reuse rotation values: TOP_RIGHT and BOTTOM_LEFT report 0, RIGHT_BOTTOM
		/// 90 and LEFT_TOP 270. Any unlisted value keeps the VALUE_0 default.
		/// </summary>
		internal static ImGearRotationValues GetRotationValue(ImGearOrientationModes orientation)
		{
			ImGearRotationValues rotationValue = ImGearRotationValues.VALUE_0;

			switch (orientation)
			{
				case ImGearOrientationModes.TOP_LEFT: rotationValue = ImGearRotationValues.VALUE_0; break;
				case ImGearOrientationModes.RIGHT_TOP: rotationValue = ImGearRotationValues.VALUE_90; break;
				case ImGearOrientationModes.BOTTOM_RIGHT: rotationValue = ImGearRotationValues.VALUE_180; break;
				case ImGearOrientationModes.LEFT_BOTTOM: rotationValue = ImGearRotationValues.VALUE_270; break;
				case ImGearOrientationModes.LEFT_TOP: rotationValue = ImGearRotationValues.VALUE_270; break;
				case ImGearOrientationModes.RIGHT_BOTTOM: rotationValue = ImGearRotationValues.VALUE_90; break;
				case ImGearOrientationModes.TOP_RIGHT: rotationValue = ImGearRotationValues.VALUE_0; break;
				case ImGearOrientationModes.BOTTOM_LEFT: rotationValue = ImGearRotationValues.VALUE_0; break;
			}
			return rotationValue;
		}

		private static OrientationMatrix GetOrientationMatrix(ImGearOrientationModes orientationMode)
		{
			switch (orientationMode)
			{
				case ImGearOrientationModes.TOP_LEFT: return DEFAULT_USER_ORIENTATION_MATRIX;
				case ImGearOrientationModes.RIGHT_TOP: return USER_ORIENTATION_MATRIX_ROTATED_90;
				case ImGearOrientationModes.BOTTOM_RIGHT: return USER_ORIENTATION_MATRIX_ROTATED_180;
				case ImGearOrientationModes.LEFT_BOTTOM: return USER_ORIENTATION_MATRIX_ROTATED_270;
				case ImGearOrientationModes.TOP_RIGHT: return MINIKIT_ORIENTATION_MATRIX;
				case ImGearOrientationModes.BOTTOM_LEFT: return MINIKIT_ORIENTATION_MATRIX_ROTATED_180;
				case ImGearOrientationModes.RIGHT_BOTTOM: return TRANSPOSE_MATRIX_ROTATED_0;
				case ImGearOrientationModes.LEFT_TOP: return TRANSPOSE_MATRIX_ROTATED_90;
				// An undefined mode reaches ThrowError with its number. The return after it gives
				// the method a value on every path, as the compiler requires.
				default:
					ImGearException.ThrowError(ImGearErrorCodes.VALUES_ARE_INCOMPATIBLE, "Operation: ImGearOrientation.ConstructMatrix() ", (int)orientationMode);
					return DEFAULT_USER_ORIENTATION_MATRIX;
			}
		}

		private static ImGearOrientationModes GetOrientationMode(OrientationMatrix orientationMatrix)
		{
			// The eight matrices are distinct, so at most one test can match and the order of
			// tests does not affect the result.
			if (orientationMatrix.Equals(DEFAULT_USER_ORIENTATION_MATRIX)) return ImGearOrientationModes.TOP_LEFT;
			if (orientationMatrix.Equals(USER_ORIENTATION_MATRIX_ROTATED_90)) return ImGearOrientationModes.RIGHT_TOP;
			if (orientationMatrix.Equals(USER_ORIENTATION_MATRIX_ROTATED_180)) return ImGearOrientationModes.BOTTOM_RIGHT;
			if (orientationMatrix.Equals(USER_ORIENTATION_MATRIX_ROTATED_270)) return ImGearOrientationModes.LEFT_BOTTOM;
			if (orientationMatrix.Equals(MINIKIT_ORIENTATION_MATRIX)) return ImGearOrientationModes.TOP_RIGHT;
			if (orientationMatrix.Equals(MINIKIT_ORIENTATION_MATRIX_ROTATED_180)) return ImGearOrientationModes.BOTTOM_LEFT;
			if (orientationMatrix.Equals(TRANSPOSE_MATRIX_ROTATED_0)) return ImGearOrientationModes.RIGHT_BOTTOM;
			if (orientationMatrix.Equals(TRANSPOSE_MATRIX_ROTATED_90)) return ImGearOrientationModes.LEFT_TOP;

			// Reached only for a matrix outside the table; the fallback return satisfies the
			// compiler, as above.
			ImGearException.ThrowError(ImGearErrorCodes.VALUES_ARE_INCOMPATIBLE, "Operation: ImGearOrientation.ConstructMatrix() ");
			return ImGearOrientationModes.TOP_LEFT;
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// Reference-type twin of ImGearOrientation with the same tables and logic. Because it is
	/// shared by reference, Rotate, Flip and event subscribers act on one object instead of on
	/// copies.
	/// </summary>
	internal class ImGearOrientationObject : IImGearOrientation, INotifyPropertyChanged
	{
		private ImGearOrientationModes _value;

		/// <summary>
		/// Sets the field directly, so construction raises no PropertyChanged.
		/// </summary>
		public ImGearOrientationObject(ImGearOrientationModes newValue)
		{
			this._value = newValue;
		}

		/// <summary>
		/// A separate copy of the struct's eight matrices that only this class's Combine reads. The
		/// two tables must stay equal for both types to give the same results.
		/// </summary>
		private static OrientationMatrix DEFAULT_USER_ORIENTATION_MATRIX = new OrientationMatrix(1, 0, 0, 1);
		private static OrientationMatrix USER_ORIENTATION_MATRIX_ROTATED_90 = new OrientationMatrix(0, -1, 1, 0);
		private static OrientationMatrix USER_ORIENTATION_MATRIX_ROTATED_180 = new OrientationMatrix(-1, 0, 0, -1);
		private static OrientationMatrix USER_ORIENTATION_MATRIX_ROTATED_270 = new OrientationMatrix(0, 1, -1, 0);
		private static OrientationMatrix MINIKIT_ORIENTATION_MATRIX = new OrientationMatrix(1, 0, 0, -1);
		private static OrientationMatrix MINIKIT_ORIENTATION_MATRIX_ROTATED_180 = new OrientationMatrix(-1, 0, 0, 1);
		private static OrientationMatrix TRANSPOSE_MATRIX_ROTATED_0 = new OrientationMatrix(0, 1, 1, 0);
		private static OrientationMatrix TRANSPOSE_MATRIX_ROTATED_90 = new OrientationMatrix(0, -1, -1, 0);

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Protected, so derived classes can raise the event for properties of their own.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region IImGearOrientation Members

		public ImGearOrientationModes Value
		{
			set
			{
				// Unchanged assignments raise nothing.
				if (_value != value)
				{
					_value = value;
					OnPropertyChanged("Value");
				}
			}
			get
			{
				return _value;
			}
		}

		private bool Transposed
		{
			get
			{
				// The same mirrored set as in the struct: the modes whose matrix has determinant
				// -1.
				return _value == ImGearOrientationModes.LEFT_TOP
					|| _value == ImGearOrientationModes.TOP_RIGHT
					|| _value == ImGearOrientationModes.RIGHT_BOTTOM
					|| _value == ImGearOrientationModes.BOTTOM_LEFT;
			}
		}

		public void Rotate(ImGearRotationValues rotationValue)
		{
			switch ( rotationValue )
			{
				case ImGearRotationValues.VALUE_0: break;
				case ImGearRotationValues.VALUE_90:
					// Mirrored modes swap the quarter-turn matrices, exactly as in the struct.
					if (Transposed)
					{
						// Combine here resolves to this class's own overload. The struct argument
						// is boxed to IImGearOrientation, and the returned struct supplies only
						// its mode.
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.LEFT_BOTTOM)).Value;
					}
					else
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.RIGHT_TOP)).Value;
					}
					break;
				case ImGearRotationValues.VALUE_180:
					Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.BOTTOM_RIGHT)).Value;
					break;
				case ImGearRotationValues.VALUE_270:
					if (Transposed)
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.RIGHT_TOP)).Value;
					}
					else
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.LEFT_BOTTOM)).Value;
					}
					break;
			}
		}

		public void Flip(ImGearFlipModes flipMode)
		{
			switch ( flipMode )
			{
				case ImGearFlipModes.HORIZONTAL:
				    // Axis-swapping modes exchange the horizontal and vertical flip matrices, as
				    // in the struct.
				    if ( Rotated )
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.BOTTOM_LEFT)).Value;
					}
					else
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.TOP_RIGHT)).Value;
					}
					break;
				case ImGearFlipModes.VERTICAL:
				    if ( Rotated )
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.TOP_RIGHT)).Value;
					}
					else
					{
						Value = Combine(this, new ImGearOrientation(ImGearOrientationModes.BOTTOM_LEFT)).Value;
					}
					break;
				default: break;
			}
		}

		private bool Rotated
		{
			get
			{
				// The modes whose matrix has zeros on the diagonal, the same set as the struct's
				// Rotated.
				if (_value == ImGearOrientationModes.LEFT_TOP || _value == ImGearOrientationModes.RIGHT_TOP || _value == ImGearOrientationModes.RIGHT_BOTTOM || _value == ImGearOrientationModes.LEFT_BOTTOM)
				{
					return true;				
				}
				return false;
			}
		}

		public void SetToDefault()
		{
			Value = ImGearOrientationModes.TOP_LEFT;
		}

		#region Implementation

		/// <summary>
		/// Returns the struct type, not this class, so callers get a detached value with no
		/// subscribers.
		/// </summary>
		public static ImGearOrientation Combine(IImGearOrientation orientation1, IImGearOrientation orientation2)
		{
			OrientationMatrix matrix1 = GetOrientationMatrix(orientation1.Value);
			OrientationMatrix matrix2 = GetOrientationMatrix(orientation2.Value);
			OrientationMatrix multipliedMatrix = OrientationMatrix.Multiply(matrix1, matrix2);

			ImGearOrientation combinedOrientation = new ImGearOrientation();
			combinedOrientation.Value = GetOrientationMode(multipliedMatrix);
			return combinedOrientation;
		}

		internal static ImGearOrientation Combine(ImGearOrientationModes orientationMode1, ImGearOrientationModes orientationMode2)
		{
			OrientationMatrix matrix1 = GetOrientationMatrix(orientationMode1);
			OrientationMatrix matrix2 = GetOrientationMatrix(orientationMode2);
			OrientationMatrix multipliedMatrix = OrientationMatrix.Multiply(matrix1, matrix2);

			ImGearOrientation combinedOrientation = new ImGearOrientation();
			combinedOrientation.Value = GetOrientationMode(multipliedMatrix);
			return combinedOrientation;
		}

		/// <summary>
		/// Same mapping as ImGearOrientation.GetRotationValue, mirrored modes included.
		/// </summary>
		internal static ImGearRotationValues GetRotationValue(ImGearOrientationModes orientation)
		{
			ImGearRotationValues rotationValue = ImGearRotationValues.VALUE_0;

			switch (orientation)
			{
				case ImGearOrientationModes.TOP_LEFT: rotationValue = ImGearRotationValues.VALUE_0; break;
				case ImGearOrientationModes.RIGHT_TOP: rotationValue = ImGearRotationValues.VALUE_90; break;
				case ImGearOrientationModes.BOTTOM_RIGHT: rotationValue = ImGearRotationValues.VALUE_180; break;
				case ImGearOrientationModes.LEFT_BOTTOM: rotationValue = ImGearRotationValues.VALUE_270; break;
				case ImGearOrientationModes.LEFT_TOP: rotationValue = ImGearRotationValues.VALUE_270; break;
				case ImGearOrientationModes.RIGHT_BOTTOM: rotationValue = ImGearRotationValues.VALUE_90; break;
				case ImGearOrientationModes.TOP_RIGHT: rotationValue = ImGearRotationValues.VALUE_0; break;
				case ImGearOrientationModes.BOTTOM_LEFT: rotationValue = ImGearRotationValues.VALUE_0; break;
			}
			return rotationValue;
		}

		private static OrientationMatrix GetOrientationMatrix(ImGearOrientationModes orientationMode)
		{
			switch (orientationMode)
			{
				case ImGearOrientationModes.TOP_LEFT: return DEFAULT_USER_ORIENTATION_MATRIX;
				case ImGearOrientationModes.RIGHT_TOP: return USER_ORIENTATION_MATRIX_ROTATED_90;
				case ImGearOrientationModes.BOTTOM_RIGHT: return USER_ORIENTATION_MATRIX_ROTATED_180;
				case ImGearOrientationModes.LEFT_BOTTOM: return USER_ORIENTATION_MATRIX_ROTATED_270;
				case ImGearOrientationModes.TOP_RIGHT: return MINIKIT_ORIENTATION_MATRIX;
				case ImGearOrientationModes.BOTTOM_LEFT: return MINIKIT_ORIENTATION_MATRIX_ROTATED_180;
				case ImGearOrientationModes.RIGHT_BOTTOM: return TRANSPOSE_MATRIX_ROTATED_0;
				case ImGearOrientationModes.LEFT_TOP: return TRANSPOSE_MATRIX_ROTATED_90;
				default:
					ImGearException.ThrowError(ImGearErrorCodes.VALUES_ARE_INCOMPATIBLE, "Operation: ImGearOrientation.ConstructMatrix() ", (int)orientationMode);
					return DEFAULT_USER_ORIENTATION_MATRIX;
			}
		}

		/// <summary>
		/// Looks up this class's own table; an unmatched matrix reaches ThrowError.
		/// </summary>
		private static ImGearOrientationModes GetOrientationMode(OrientationMatrix orientationMatrix)
		{
			if (orientationMatrix.Equals(DEFAULT_USER_ORIENTATION_MATRIX)) return ImGearOrientationModes.TOP_LEFT;
			if (orientationMatrix.Equals(USER_ORIENTATION_MATRIX_ROTATED_90)) return ImGearOrientationModes.RIGHT_TOP;
			if (orientationMatrix.Equals(USER_ORIENTATION_MATRIX_ROTATED_180)) return ImGearOrientationModes.BOTTOM_RIGHT;
			if (orientationMatrix.Equals(USER_ORIENTATION_MATRIX_ROTATED_270)) return ImGearOrientationModes.LEFT_BOTTOM;
			if (orientationMatrix.Equals(MINIKIT_ORIENTATION_MATRIX)) return ImGearOrientationModes.TOP_RIGHT;
			if (orientationMatrix.Equals(MINIKIT_ORIENTATION_MATRIX_ROTATED_180)) return ImGearOrientationModes.BOTTOM_LEFT;
			if (orientationMatrix.Equals(TRANSPOSE_MATRIX_ROTATED_0)) return ImGearOrientationModes.RIGHT_BOTTOM;
			if (orientationMatrix.Equals(TRANSPOSE_MATRIX_ROTATED_90)) return ImGearOrientationModes.LEFT_TOP;

			ImGearException.ThrowError(ImGearErrorCodes.VALUES_ARE_INCOMPATIBLE, "Operation: ImGearOrientation.ConstructMatrix() ");
			return ImGearOrientationModes.TOP_LEFT;

		}
		#endregion

		#endregion
	}
}
